/*
 * These methods share the CPU register context `c` and emulated memory `m`, and pass arguments and
 * results through register fields rather than parameters. They reach their state through R, the
 * pointer stored at 528482304 + 164, and through S = [R+144] and P = [S]. func_80013618_pg sets
 * things up: it stores a record at S+56, puts a value from 49152 to 81919 at P+4 and 127 at S+48,
 * and fills byte 40 of each 48-byte element in the array at [P+44]. func_8001330C compares [P+4]
 * with the copy at S+48 on every call; while [P+4] is nonzero it regenerates fields 32 to 36 of
 * those elements from a signed 16-bit table. func_80013234_pg marks the 96-byte entries found
 * through [R+124], and func_80013288, func_800132A4_pg and func_80013384_pg are entered with
 * registers and stack already prepared by that logic. func_800137AC_pg acts on the mode byte at
 * R+92.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_pg
    {
        /// <summary>
        /// Writes 1 to the u16 at offset 78 of every 96-byte entry except the last, and 4 to the
        /// last. The entries start at [[R+124]+4] and their count is the u16 at [R+124]+48. It also
        /// stores 16 in byte R+52, 1024 in field 32 of element 0 of the array at [P+44], and a
        /// constant in field 148 of the record at [R+8].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013234_pg(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A1 = (uint)(528482304);
            // R is reloaded from 528482304 + 164 wherever it is needed; the other methods here
            // start from the same pointer.
            c.V1 = mem.ReadU32(c.A1 + 164u);
            c.A0 = mem.ReadU32(c.V1 + 144u);
            c.V0 = (uint)(16);
            mem.WriteU8(c.V1 + 52u, (byte)c.V0);
            // P = [[R+144]], and [P+44] is the 48-byte element array that func_8001330C fills from
            // element 1 on, so element 0's field 32 gets its fixed 1024 here.
            c.V0 = mem.ReadU32(c.A0);
            c.A0 = mem.ReadU32(c.A1 + 164u);
            c.V1 = mem.ReadU32(c.V0 + 44u);
            c.V0 = (uint)(1024);
            mem.WriteU16(c.V1 + 32u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A0 + 124u);
            c.V0 = mem.ReadU16(c.V0 + 48u);
            // Count minus one is the loop limit, so the loop covers all entries but the last; a
            // count of 1 gives 0, and then only the tail below writes an entry.
            c.V0 = c.V0 - (uint)(1);
            if (c.V0 != 0)
            {
                c.V1 = (uint)(0);
                c.A1 = c.A0;
                c.A2 = (uint)(1);
                c.A0 = c.V1;
                // V1 is the entry index, A0 its byte offset (96 per entry), A1 holds R and A2 the
                // value 1. The base and the count are re-read each pass. With a count of 3,
                // offsets 0 and 96 are written and the loop stops when V1 reaches 2.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32((uint)((int)c.A1 + 124));
                    c.V0 = mem.ReadU32(c.V0 + 4u);
                    c.V0 = c.A0 + c.V0;
                    mem.WriteU16(c.V0 + 78u, (ushort)c.A2);
                    c.V0 = mem.ReadU32((uint)((int)c.A1 + 124));
                    c.V1 = c.V1 + (uint)(1);
                    c.V0 = mem.ReadU16(c.V0 + 48u);
                    c.V0 = c.V0 - (uint)(1);
                    c.V0 = c.V1 < c.V0 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A0 = (uint)((int)c.A0 + (int)(96));
                }
                c.A0 = (uint)((int)c.A0 + (int)(96));
            }
            else
            {
                c.V1 = (uint)(0);
            }
            // The last entry's address is count*96 + base - 18, which is base + (count-1)*96 + 78.
            // With a count of 3 that is base + 270, field 78 of entry 2.
            c.V0 = (uint)(528482304);
            c.A1 = mem.ReadU32(c.V0 + 164u);
            c.A0 = mem.ReadU32(c.A1 + 124u);
            c.V1 = mem.ReadU16(c.A0 + 48u);
            // count << 1 plus count gives count*3, and the << 5 below makes it count*96 with no
            // multiply.
            c.V0 = c.V1 << (int)(1);
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.A0 + 4u);
            c.V0 = c.V0 << (int)(5);
            c.V0 = c.V0 + c.V1;
            c.V1 = 4u;
            mem.WriteU16((uint)((int)c.V0 - (int)(18)), (ushort)c.V1);
            // The 32-bit constant 2147745792 - 6108 goes to field 148 of the record whose pointer
            // is at R+8; func_800132A4_pg ends with the same store.
            c.V0 = (uint)(2147745792);
            c.V1 = mem.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 - (uint)(6108);
            mem.WriteU32(c.V1 + 148u, c.V0);
        }
        /// <summary>
        /// Performs one pass of the entry loop of func_80013234_pg with its registers already set:
        /// A1 must hold R, A0 the entry's byte offset, and A2 the value written to the u16 at
        /// offset 78. It leaves [R+124] in V0 and passes 2147562148 to Dispatcher.Call. That number
        /// is hex 800132A4, matching func_800132A4_pg's name, and that method expects V0 to hold
        /// this record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013288(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A1 + 124u);
            c.V0 = mem.ReadU32(c.V0 + 4u);
            c.V0 = c.A0 + c.V0;
            mem.WriteU16(c.V0 + 78u, (ushort)c.A2);
            c.V0 = mem.ReadU32(c.A1 + 124u);
            Dispatcher.Call(c, m, 2147562148u);
        }
        /// <summary>
        /// Continues the loop begun in func_80013288: V1 is the index, V0 must point to the [R+124]
        /// record, and A0 holds the current offset. While the incremented index stays below count -
        /// 1 it steps A0 by 96 and calls func_80013288 again, so the two alternate entry by entry.
        /// It then runs the same tail as func_80013234_pg.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800132A4_pg(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Unsigned compare. With a count of 4 the limit is 3, so indexes 1 and 2 go round
            // again and index 3 falls through to the last-entry write.
            c.V1 = c.V1 + (uint)(1);
            c.V0 = mem.ReadU16(c.V0 + 48u);
            c.V0 = c.V0 - (uint)(1);
            c.V0 = c.V1 < c.V0 ? 1u : 0u;
            if (c.V0 != 0)
            {
                c.A0 = (uint)((int)c.A0 + (int)(96));
                func_80013288(c, m);
                return;
            }
            c.A0 = (uint)((int)c.A0 + (int)(96));
            // Same last-entry tail as func_80013234_pg: it reloads R here instead of using A1 and
            // writes 4 to field 78 of entry count-1.
            c.V0 = (uint)(528482304);
            c.A1 = mem.ReadU32(c.V0 + 164u);
            c.A0 = mem.ReadU32(c.A1 + 124u);
            c.V1 = mem.ReadU16(c.A0 + 48u);
            c.V0 = c.V1 << (int)(1);
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.A0 + 4u);
            c.V0 = c.V0 << (int)(5);
            c.V0 = c.V0 + c.V1;
            c.V1 = 4u;
            mem.WriteU16((uint)((int)c.V0 - (int)(18)), (ushort)c.V1);
            c.V0 = (uint)(2147745792);
            c.V1 = mem.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 - (uint)(6108);
            mem.WriteU32(c.V1 + 148u, c.V0);
        }
        /// <summary>
        /// Each call compares [P+4] with the copy at S+48. On a change it calls func_800967F4 and
        /// func_80096AF4, then refreshes the copy. If [P+4] is zero, it sets bit 16 at R+80 and bit
        /// 64 in a halfword reached through [R+112]. Otherwise it clears those bits, advances three
        /// phase counters in S, rewrites fields 32, 34 and 36 of elements 1 to k-1 of the array at
        /// [P+44], and calls func_80096848(P, 1, R+16). V0 ends as 0 on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001330C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // 32-byte frame with S0 at SP+16, S1 at +20, S2 at +24 and RA at +28; func_80013384_pg
            // restores from this same layout.
            c.SP = c.SP - (uint)(32);
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = (uint)(528482304);
            c.V0 = mem.ReadU32(c.S1 + 164u);
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 16, c.S0);
            // S0 = S stays fixed for the whole call. func_80013618_pg sets S+48 to 127, so the
            // next call sees a change as long as [P+4] still holds the value stored there.
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.A0 = mem.ReadU32(c.S0);
            c.V0 = mem.ReadU32(c.S0 + 48u);
            c.A1 = mem.ReadU32(c.A0 + 4u);
            bool active = false;
            if (c.A1 != c.V0)
            {
                // func_800967F4 is entered with A0 = P and A1 = the new [P+4]; func_80096AF4
                // follows with A0 = R and A1 = P.
                c.RA = (uint)(2147562320);
                MediEvil_game.func_800967F4(c, m);
                c.A0 = mem.ReadU32(c.S1 + 164u);
                c.A1 = mem.ReadU32(c.S0);
                c.RA = (uint)(2147562336);
                MediEvil_game.func_80096AF4(c, m);
                c.V0 = mem.ReadU32(c.S0);
                c.A0 = mem.ReadU32(c.S0);
                c.V0 = mem.ReadU32(c.V0 + 4u);
                // The copy at S+48 is updated only after both calls, from a fresh read of [P+4].
                mem.WriteU32(c.S0 + 48u, c.V0);
                c.V0 = mem.ReadU32(c.A0 + 4u);
                // active is whether [P+4] is now nonzero. If it is zero, func_80096848(P, 1, R+16)
                // is called first, and then the zero path below runs.
                active = c.V0 != 0u;
                c.V0 = (uint)(528482304);
                if (!active)
                {
                    c.A2 = mem.ReadU32(c.S1 + 164u);
                    c.A1 = (uint)(1);
                    c.A2 = c.A2 + (uint)(16);
                    c.RA = (uint)(2147562388);
                    MediEvil_game.func_80096848(c, m);
                }
            }
            // Reached either with no change or after a change that left the value zero; [P+4] is
            // read again and picks the path.
            if (!active)
            {
                c.V0 = mem.ReadU32(c.S0);
                c.V0 = mem.ReadU32(c.V0 + 4u);
                active = c.V0 != 0u;
                c.V0 = (uint)(528482304);
                if (!active)
                {
                    c.V1 = mem.ReadU32(c.S1 + 164u);
                    c.V0 = mem.ReadU32(c.V1 + 80u);
                    c.A0 = mem.ReadU32(c.V1 + 112u);
                    // Zero path: sets bit 16 in the word at R+80 and bit 64 in the halfword at
                    // offset 10 of the record at [[R+112]]. The active path clears the same two
                    // bits.
                    c.V0 = c.V0 | (uint)(16);
                    mem.WriteU32(c.V1 + 80u, c.V0);
                    c.A0 = mem.ReadU32(c.A0);
                    c.V1 = mem.ReadU16(c.A0 + 10u);
                    c.V0 = (uint)(0);
                    c.V1 = c.V1 | (uint)(64);
                    mem.WriteU16(c.A0 + 10u, (ushort)c.V1);
                }
            }
            if (active)
            {
                c.V1 = mem.ReadU32(c.V0 + 164u);
                // -17 and 65471 are the complements of 16 and 64 in 32 and 16 bits.
                c.A0 = unchecked((uint)(-17));
                c.V0 = mem.ReadU32(c.V1 + 80u);
                c.A1 = mem.ReadU32(c.V1 + 112u);
                c.V0 = c.V0 & c.A0;
                mem.WriteU32(c.V1 + 80u, c.V0);
                c.V1 = mem.ReadU32(c.A1);
                c.V0 = mem.ReadU16(c.V1 + 10u);
                c.V0 = (uint)((int)c.V0 & (int)(65471));
                mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                // The old values of the counters at S+40, S+44 and S+52 seed this call's phases.
                // Each call then advances the counters by 33, 26 and 6; only their low bits
                // matter, because of the masks below.
                c.A1 = mem.ReadU32(c.S0 + 40u);
                c.A0 = mem.ReadU32(c.S0 + 44u);
                c.A2 = mem.ReadU32(c.S0 + 52u);
                c.V1 = mem.ReadU32(c.S0);
                c.V0 = c.A1 + 33u;
                mem.WriteU32(c.S0 + 40u, c.V0);
                c.V0 = c.A0 + 26u;
                mem.WriteU32(c.S0 + 44u, c.V0);
                c.V0 = c.A2 + 6u;
                mem.WriteU32(c.S0 + 52u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 8u);
                c.A3 = 1u;
                // k is the byte at offset 3 of the record at [P+8]. Elements 1 to k-1 are written,
                // so a k of 0 or 1 writes none.
                c.S1 = mem.ReadU8(c.V0 + 3u);
                c.V0 = c.A3 < c.S1 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.T2 = (uint)(255);
                }
                else
                {
                    // T1 is the base of a table of signed 16-bit values, each read scaled by T2 =
                    // 255. Every value below sums three reads: a phase mod 4096 at a 4-byte
                    // stride, one mod 1024 at a 16-byte stride, and one mod 512 at a 32-byte
                    // stride.
                    c.T2 = (uint)(255);
                    c.V0 = (uint)(2148401152);
                    c.T1 = c.V0 + (uint)(4576);
                    c.T8 = c.A0 + 30u;
                    c.T7 = c.A1 + 41u;
                    c.T6 = c.A0 + 1050u;
                    c.T5 = c.A2 + 10u;
                    c.T4 = c.A0 + 34u;
                    c.T3 = c.A1 + 1057u;
                    // A2 is the byte offset of element 1 in the 48-byte array, so element 0 is
                    // never touched by this loop.
                    c.A2 = 48u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Weight w = min(j, k >> 1). With k = 5 the weights for j = 1..4 are 1, 2,
                        // 2, 2, so the second and third terms ramp up over the first elements and
                        // then hold.
                        c.A1 = (uint)((int)c.S1 >> (int)(1));
                        c.V0 = c.A3 < c.A1 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.T3 & (uint)(4095);
                        }
                        else
                        {
                            c.V0 = c.T3 & (uint)(4095);
                            c.A1 = c.A3;
                        }
                        // (T3 & 4095) << 2 indexes the table in 4-byte steps across 4096 entries.
                        c.V0 = c.V0 << (int)(2);
                        c.V0 = c.V0 + c.T1;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult1 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult1;
                        c.HI = (uint)(mult1 >> 32);
                        // (T4 << 4) & 16368 equals (T4 & 1023) * 16; likewise (T5 << 5) & 16352
                        // below equals (T5 & 511) * 32.
                        c.V0 = c.T4 << (int)(4);
                        c.V0 = c.V0 & (uint)(16368);
                        c.V0 = c.V0 + c.T1;
                        c.T0 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult2 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult2;
                        c.HI = (uint)(mult2 >> 32);
                        c.V0 = c.T5 << (int)(5);
                        c.V0 = c.V0 & (uint)(16352);
                        c.V0 = c.V0 + c.T1;
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult3 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult3;
                        c.HI = (uint)(mult3 >> 32);
                        c.S2 = c.LO;
                        // The shifts act on the 32-bit products as unsigned values, and the
                        // multiplies by w are signed; HI and LO mirror each product.
                        c.V0 = c.V1 >> (int)(17);
                        long mult4 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)mult4;
                        c.HI = (uint)(mult4 >> 32);
                        c.A0 = c.LO;
                        c.V0 = c.S2 >> (int)(17);
                        long mult5 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)mult5;
                        c.HI = (uint)(mult5 >> 32);
                        c.V0 = mem.ReadU32(c.S0);
                        c.V1 = mem.ReadU32(c.V0 + 44u);
                        c.V0 = c.T0 >> (int)(13);
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.A2 + c.V1;
                        c.S2 = c.LO;
                        c.V0 = c.V0 + c.S2;
                        // Field 32 of element j gets (first >> 13) + w*(second >> 17) + w*(third
                        // >> 17), truncated to 16 bits.
                        mem.WriteU16(c.V1 + 32u, (ushort)c.V0);
                        // The second value repeats the recipe with the other three phases, T6, T7
                        // and T8, and goes to field 34; field 36 is then cleared.
                        c.V0 = c.T6 & (uint)(4095);
                        c.V0 = c.V0 << (int)(2);
                        c.V0 = c.V0 + c.T1;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult6 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult6;
                        c.HI = (uint)(mult6 >> 32);
                        c.V0 = c.T7 << (int)(4);
                        c.V0 = c.V0 & (uint)(16368);
                        c.V0 = c.V0 + c.T1;
                        c.T0 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult7 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult7;
                        c.HI = (uint)(mult7 >> 32);
                        c.V0 = c.T8 << (int)(5);
                        c.V0 = c.V0 & (uint)(16352);
                        c.V0 = c.V0 + c.T1;
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult8 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult8;
                        c.HI = (uint)(mult8 >> 32);
                        c.S2 = c.LO;
                        c.V0 = c.V1 >> (int)(17);
                        long mult9 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)mult9;
                        c.HI = (uint)(mult9 >> 32);
                        c.A0 = c.LO;
                        c.V0 = c.S2 >> (int)(17);
                        long mult10 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)mult10;
                        c.HI = (uint)(mult10 >> 32);
                        // Per element, the 4096-range phases step by 1024, a quarter of their
                        // range. The others step by 8 of 1024 and 4 of 512, which is 1/128 of
                        // theirs.
                        c.T3 = (uint)((int)c.T3 + (int)(1024));
                        c.A3 = c.A3 + (uint)(1);
                        c.T4 = (uint)((int)c.T4 + (int)(8));
                        c.T5 = (uint)((int)c.T5 + (int)(4));
                        c.V0 = mem.ReadU32(c.S0);
                        c.T6 = (uint)((int)c.T6 + (int)(1024));
                        c.V1 = mem.ReadU32(c.V0 + 44u);
                        c.V0 = c.T0 >> (int)(13);
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.A2 + c.V1;
                        c.S2 = c.LO;
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.V1 + 34u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.S0);
                        c.T7 = (uint)((int)c.T7 + (int)(8));
                        c.V0 = mem.ReadU32(c.V0 + 44u);
                        c.T8 = (uint)((int)c.T8 + (int)(4));
                        c.V0 = c.A2 + c.V0;
                        mem.WriteU16(c.V0 + 36u, (ushort)(0));
                        // k stays in S1 and is not re-read; the loop ends after j = k-1.
                        c.V0 = c.A3 < c.S1 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.A2 = (uint)((int)c.A2 + (int)(48));
                    }
                    c.A2 = (uint)((int)c.A2 + (int)(48));
                }
                // The nonzero path ends with func_80096848(P, 1, R+16), the same arguments used
                // when a change leaves the value zero.
                c.A1 = (uint)(1);
                c.V0 = (uint)(528482304);
                c.A2 = mem.ReadU32(c.V0 + 164u);
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A2 + (uint)(16);
                c.RA = (uint)(2147563004);
                MediEvil_game.func_80096848(c, m);
                c.V0 = (uint)(0);
            }
            // Restores the saved registers from the frame; S1 was overwritten with k on the active
            // path.
            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + (int)(32));
        }
        /// <summary>
        /// Runs func_8001330C from its func_80096848 call onward, with state already in place: S1
        /// must hold 528482304, S0 the record S, and A0 the first argument. SP must point at a
        /// 32-byte frame holding S0, S1, S2 and RA at offsets 16 to 28, which it restores and pops.
        /// After the call it takes the same zero or active path on [[S0]+4], including the phase
        /// update and the element loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013384_pg(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A2 = mem.ReadU32(c.S1 + 164u);
            c.A1 = (uint)(1);
            c.A2 = c.A2 + (uint)(16);
            // RA gets the same return value func_8001330C uses for this call.
            c.RA = (uint)(2147562388);
            MediEvil_game.func_80096848(c, m);
            c.V0 = mem.ReadU32(c.S0);
            c.V0 = mem.ReadU32(c.V0 + 4u);
            // The value is read once, after func_80096848, and picks the active or the zero path.
            if (c.V0 != 0)
            {
                c.V0 = (uint)(528482304);
                c.V1 = mem.ReadU32(c.V0 + 164u);
                c.A0 = unchecked((uint)(-17));
                c.V0 = mem.ReadU32(c.V1 + 80u);
                c.A1 = mem.ReadU32(c.V1 + 112u);
                c.V0 = c.V0 & c.A0;
                mem.WriteU32(c.V1 + 80u, c.V0);
                c.V1 = mem.ReadU32(c.A1);
                c.V0 = mem.ReadU16(c.V1 + 10u);
                c.V0 = (uint)((int)c.V0 & (int)(65471));
                mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
                c.A1 = mem.ReadU32(c.S0 + 40u);
                c.A0 = mem.ReadU32(c.S0 + 44u);
                c.A2 = mem.ReadU32(c.S0 + 52u);
                c.V1 = mem.ReadU32(c.S0);
                c.V0 = c.A1 + 33u;
                mem.WriteU32(c.S0 + 40u, c.V0);
                c.V0 = c.A0 + 26u;
                mem.WriteU32(c.S0 + 44u, c.V0);
                c.V0 = c.A2 + 6u;
                mem.WriteU32(c.S0 + 52u, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 8u);
                c.A3 = 1u;
                c.S1 = mem.ReadU8(c.V0 + 3u);
                c.V0 = c.A3 < c.S1 ? 1u : 0u;
                if (c.V0 == 0)
                {
                    c.T2 = (uint)(255);
                }
                else
                {
                    c.T2 = (uint)(255);
                    c.V0 = (uint)(2148401152);
                    c.T1 = c.V0 + (uint)(4576);
                    c.T8 = c.A0 + 30u;
                    c.T7 = c.A1 + 41u;
                    c.T6 = c.A0 + 1050u;
                    c.T5 = c.A2 + 10u;
                    c.T4 = c.A0 + 34u;
                    c.T3 = c.A1 + 1057u;
                    c.A2 = 48u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.A1 = (uint)((int)c.S1 >> (int)(1));
                        c.V0 = c.A3 < c.A1 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = c.T3 & (uint)(4095);
                        }
                        else
                        {
                            c.V0 = c.T3 & (uint)(4095);
                            c.A1 = c.A3;
                        }
                        c.V0 = c.V0 << (int)(2);
                        c.V0 = c.V0 + c.T1;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult1 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult1;
                        c.HI = (uint)(mult1 >> 32);
                        c.V0 = c.T4 << (int)(4);
                        c.V0 = c.V0 & (uint)(16368);
                        c.V0 = c.V0 + c.T1;
                        c.T0 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult2 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult2;
                        c.HI = (uint)(mult2 >> 32);
                        c.V0 = c.T5 << (int)(5);
                        c.V0 = c.V0 & (uint)(16352);
                        c.V0 = c.V0 + c.T1;
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult3 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult3;
                        c.HI = (uint)(mult3 >> 32);
                        c.S2 = c.LO;
                        c.V0 = c.V1 >> (int)(17);
                        long mult4 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)mult4;
                        c.HI = (uint)(mult4 >> 32);
                        c.A0 = c.LO;
                        c.V0 = c.S2 >> (int)(17);
                        long mult5 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)mult5;
                        c.HI = (uint)(mult5 >> 32);
                        c.V0 = mem.ReadU32(c.S0);
                        c.V1 = mem.ReadU32(c.V0 + 44u);
                        c.V0 = c.T0 >> (int)(13);
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.A2 + c.V1;
                        c.S2 = c.LO;
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.V1 + 32u, (ushort)c.V0);
                        c.V0 = c.T6 & (uint)(4095);
                        c.V0 = c.V0 << (int)(2);
                        c.V0 = c.V0 + c.T1;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult6 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult6;
                        c.HI = (uint)(mult6 >> 32);
                        c.V0 = c.T7 << (int)(4);
                        c.V0 = c.V0 & (uint)(16368);
                        c.V0 = c.V0 + c.T1;
                        c.T0 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult7 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult7;
                        c.HI = (uint)(mult7 >> 32);
                        c.V0 = c.T8 << (int)(5);
                        c.V0 = c.V0 & (uint)(16352);
                        c.V0 = c.V0 + c.T1;
                        c.V1 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16(c.V0);
                        long mult8 = (long)(int)c.V0 * (long)(int)c.T2;
                        c.LO = (uint)mult8;
                        c.HI = (uint)(mult8 >> 32);
                        c.S2 = c.LO;
                        c.V0 = c.V1 >> (int)(17);
                        long mult9 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)mult9;
                        c.HI = (uint)(mult9 >> 32);
                        c.A0 = c.LO;
                        c.V0 = c.S2 >> (int)(17);
                        long mult10 = (long)(int)c.V0 * (long)(int)c.A1;
                        c.LO = (uint)mult10;
                        c.HI = (uint)(mult10 >> 32);
                        c.T3 = (uint)((int)c.T3 + (int)(1024));
                        c.A3 = c.A3 + (uint)(1);
                        c.T4 = (uint)((int)c.T4 + (int)(8));
                        c.T5 = (uint)((int)c.T5 + (int)(4));
                        c.V0 = mem.ReadU32(c.S0);
                        c.T6 = (uint)((int)c.T6 + (int)(1024));
                        c.V1 = mem.ReadU32(c.V0 + 44u);
                        c.V0 = c.T0 >> (int)(13);
                        c.V0 = c.V0 + c.A0;
                        c.V1 = c.A2 + c.V1;
                        c.S2 = c.LO;
                        c.V0 = c.V0 + c.S2;
                        mem.WriteU16(c.V1 + 34u, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.S0);
                        c.T7 = (uint)((int)c.T7 + (int)(8));
                        c.V0 = mem.ReadU32(c.V0 + 44u);
                        c.T8 = (uint)((int)c.T8 + (int)(4));
                        c.V0 = c.A2 + c.V0;
                        mem.WriteU16(c.V0 + 36u, (ushort)(0));
                        c.V0 = c.A3 < c.S1 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.A2 = (uint)((int)c.A2 + (int)(48));
                    }
                    c.A2 = (uint)((int)c.A2 + (int)(48));
                }
                c.A1 = (uint)(1);
                c.V0 = (uint)(528482304);
                c.A2 = mem.ReadU32(c.V0 + 164u);
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A2 + (uint)(16);
                c.RA = (uint)(2147563004);
                MediEvil_game.func_80096848(c, m);
                c.V0 = (uint)(0);
            }
            else
            {
                // Zero path, as in func_8001330C: sets bit 16 at R+80 and bit 64 at offset 10 of
                // [[R+112]].
                c.V0 = (uint)(528482304);
                c.V1 = mem.ReadU32(c.S1 + 164u);
                c.V0 = mem.ReadU32(c.V1 + 80u);
                c.A0 = mem.ReadU32(c.V1 + 112u);
                c.V0 = c.V0 | (uint)(16);
                mem.WriteU32(c.V1 + 80u, c.V0);
                c.A0 = mem.ReadU32(c.A0);
                c.V1 = mem.ReadU16(c.A0 + 10u);
                c.V0 = (uint)(0);
                c.V1 = c.V1 | (uint)(64);
                mem.WriteU16(c.A0 + 10u, (ushort)c.V1);
            }
            // Pops the frame built before entry; the offsets match what func_8001330C pushed.
            c.RA = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + (int)(32));
        }
        /// <summary>
        /// Prepares the state the other methods read. It calls func_800A403C(16, 0) and keeps the
        /// result at S+56 and in S4, sets flag bits at R+80 and R+84, and seeds [P+4] from
        /// func_800A43B8. It then sets byte 40 of elements 0 to k of the array at [P+44] from a
        /// byte table, calling func_800966E8 for each. Last, it fills fields of the S4 record from
        /// bytes 16 and 17 of U = [R+12].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013618_pg(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // 48-byte frame saving S0 to S5 and RA at SP+16 to SP+40; S0 to S5 carry values across
            // the calls below.
            c.SP = c.SP - (uint)(48);
            c.A0 = (uint)(16);
            mem.WriteU32(c.SP + 20, c.S1);
            c.S1 = (uint)(528482304);
            c.V0 = mem.ReadU32(c.S1 + 164u);
            mem.WriteU32(c.SP + 40, c.RA);
            mem.WriteU32(c.SP + 36, c.S5);
            mem.WriteU32(c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S2 = mem.ReadU32(c.V0 + 144u);
            c.S0 = mem.ReadU32(c.V0 + 12u);
            c.A1 = 0u;
            c.RA = (uint)(2147563092);
            // The returned V0 is stored at S+56, where func_800137AC_pg reads it back, and is kept
            // in S4 for the writes at the end.
            MediEvil_game.func_800A403C(c, m);
            c.A1 = mem.ReadU32(c.S1 + 164u);
            mem.WriteU32(c.S2 + 56u, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 80u);
            // Sets bit 131072 in the word at R+80 and bit 134217728 in the word at R+84.
            c.A0 = 131072u;
            c.V1 = c.V1 | c.A0;
            mem.WriteU32(c.A1 + 80u, c.V1);
            c.V1 = mem.ReadU32(c.A1 + 84u);
            c.A0 = 134217728u;
            c.V1 = c.V1 | c.A0;
            mem.WriteU32(c.A1 + 84u, c.V1);
            // The halfword at U+48 is copied to R+90 only when the 32-bit word at U+48 is nonzero.
            // In mode 6, func_800137AC_pg later raises R+90 to at least 500.
            c.V1 = mem.ReadU32(c.S0 + 48u);
            if (c.V1 == 0)
            {
                c.S4 = c.V0;
            }
            else
            {
                c.S4 = c.V0;
                c.V0 = mem.ReadU16(c.S0 + 48u);
                mem.WriteU16(c.A1 + 90u, (ushort)c.V0);
            }
            c.S0 = 0u;
            c.RA = (uint)(2147563168);
            MediEvil_game.func_800A43B8(c, m);
            // (result & 32767) + 49152 lies between 49152 and 81919, so it is never 0 or 127.
            // Stored at P+4 with 127 at S+48, it makes func_8001330C's next compare see a change
            // and take its nonzero path.
            c.V0 = c.V0 & (uint)(32767);
            c.A1 = (uint)(49152);
            c.S3 = c.V0 + c.A1;
            c.V0 = mem.ReadU32(c.S2);
            c.V1 = mem.ReadU32(c.S1 + 164u);
            mem.WriteU32(c.V0 + 4u, c.S3);
            c.V0 = 127u;
            mem.WriteU32(c.S2 + 48u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            c.A0 = mem.ReadU32(c.S2);
            c.V1 = mem.ReadU32(c.V0);
            c.S1 = mem.ReadU32(c.A0 + 44u);
            c.V0 = mem.ReadU32(c.A0 + 8u);
            // S3 = (([U] & 32767) + 49152) >> 8, which lies between 192 and 319; for example [U] =
            // 0 gives 192. S3 is passed as A2 to every func_800966E8 call.
            c.V1 = c.V1 & (uint)(32767);
            c.V1 = c.V1 + c.A1;
            // The loop limit is k+1, with k the byte at [P+8]+3, re-read each pass. Elements 0 to
            // k are visited, two more than func_8001330C writes.
            c.V0 = mem.ReadU8(c.V0 + 3u);
            c.V0 = c.V0 + (uint)(1);
            if (c.V0 == 0)
            {
                c.S3 = (uint)((int)c.V1 >> (int)(8));
            }
            else
            {
                c.S3 = (uint)((int)c.V1 >> (int)(8));
                // S5 is the base of a byte table; byte 40 of element j is set from table entry j.
                c.V0 = (uint)(2147614720);
                c.S5 = c.V0 - (uint)(28504);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = c.S0 + c.S5;
                    c.V0 = mem.ReadU8(c.V0);
                    c.A1 = c.S0;
                    mem.WriteU8(c.S1 + 40u, (byte)c.V0);
                    c.A0 = mem.ReadU32(c.S2);
                    c.A2 = c.S3;
                    c.RA = (uint)(2147563284);
                    // func_800966E8 is entered with A0 = P, A1 = j and A2 = S3.
                    MediEvil_game.func_800966E8(c, m);
                    c.V0 = mem.ReadU32(c.S2);
                    c.V0 = mem.ReadU32(c.V0 + 8u);
                    c.S0 = c.S0 + (uint)(1);
                    c.V0 = mem.ReadU8(c.V0 + 3u);
                    c.V0 = c.V0 + (uint)(1);
                    c.V0 = c.S0 < c.V0 ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // S1 walks the 48-byte elements of the array at [P+44].
                    c.S1 = (uint)((int)c.S1 + (int)(48));
                }
                c.S1 = (uint)((int)c.S1 + (int)(48));
            }
            // The S4 record receives: halfword 0 = byte U+16 << 4, halfword 2 = byte U+17 << 4,
            // halfword 4 = 0, halfword 10 = 2 and word 12 = 256. A byte of 20 at U+16, for
            // example, gives 320.
            c.V0 = (uint)(528482304);
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            c.V0 = mem.ReadU8(c.V0 + 16u);
            c.V0 = c.V0 << (int)(4);
            mem.WriteU16(c.S4, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            c.V1 = mem.ReadU8(c.V0 + 17u);
            c.V0 = 2u;
            mem.WriteU16(c.S4 + 10u, (ushort)c.V0);
            c.V0 = 256u;
            mem.WriteU16(c.S4 + 4u, (ushort)(0));
            mem.WriteU32(c.S4 + 12u, c.V0);
            c.V1 = c.V1 << (int)(4);
            mem.WriteU16(c.S4 + 2u, (ushort)c.V1);
            // Restores S0 to S5 and RA and pops the 48-byte frame.
            c.RA = mem.ReadU32(c.SP + 40);
            c.S5 = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + (int)(48));
        }
        /// <summary>
        /// Branches on the signed mode byte at R+92. Mode 4 clears the halfword at offset 8 of the
        /// record that func_80013618_pg stored at S+56, and also clears R+98. Mode 6 raises the
        /// signed halfword at R+90 to at least 500 and calls func_80046F04 with A0 = R and A1 = 6,
        /// leaving R+98 unchanged. Any other mode only clears R+98. For example, in mode 6 a value
        /// of 320 at R+90 becomes 500, while 800 is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800137AC_pg(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // 24-byte frame holding only RA at SP+16, restored on the way out.
            c.SP = c.SP - (uint)(24);
            c.V0 = (uint)(528482304);
            c.A0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = 4u;
            mem.WriteU32(c.SP + 16, c.RA);
            c.V0 = mem.ReadU32(c.A0 + 144u);
            // Sign-extended, so a byte of 255 reads as -1 and falls into the default case.
            c.A1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
            c.V0 = mem.ReadU32(c.V0 + 56u);
            if (c.A1 != c.V1)
            {
                c.V0 = (uint)(6);
                if (c.A1 == c.V0)
                {
                    // Compared as signed 16-bit, so a negative value at R+90 is also replaced by
                    // 500.
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 90u);
                    c.V0 = ((int)c.V0 < 500) ? 1u : 0u;
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)(500);
                    }
                    else
                    {
                        c.V0 = (uint)(500);
                        mem.WriteU16(c.A0 + 90u, (ushort)c.V0);
                    }
                    // V0 is 500 on both branches when func_80046F04 is entered.
                    c.RA = (uint)(2147563520);
                    MediEvil_game.func_80046F04(c, m);
                }
                else
                {
                    mem.WriteU16(c.A0 + 98u, (ushort)(0));
                }
            }
            else
            {
                mem.WriteU16(c.V0 + 8u, (ushort)(0));
                mem.WriteU16(c.A0 + 98u, (ushort)(0));
            }
            c.RA = mem.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + (int)(24));
        }
    }
}
