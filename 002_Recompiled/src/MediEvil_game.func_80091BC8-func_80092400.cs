/*
 * Five routines that work on the CPU context c and memory m. Each reaches one shared block through
 * the word at offset 164 of the fixed address 528482304, and a second block through that shared
 * block's word at +144. Each lowers SP to build a frame, saves RA and any S registers it reuses,
 * and passes arguments in A0–A3, loading RA before every call. It restores everything before
 * returning. func_80091BC8 fills fifteen 48-byte records from the shared block's word triple at
 * +36..+44 and a table of 12-byte entries, and func_80091E64 writes eleven points into a
 * twelve-slot ring of halfword triples. The other three copy, adjust or pass on word triples and
 * call helpers with them.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Finds a record array through a pointer chain: S6 is the word at [[S1+692]+144], and the
        /// records start at [S6+44]. Record 0 takes the shared triple before the loop, and the loop
        /// fills records 1 to 14, each 48 bytes apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80091BC8(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // The 96-byte frame keeps S0–S7 at +56..+84 and RA at +88. Offsets +16..+20 hold a
            // halfword triple for func_800A7C4C, and +24..+32 and +40..+48 hold two word triples
            // for func_8003B088.
            c.SP = c.SP - 96;
            a.WriteU32(c.SP + 56, c.S0);
            c.S0 = 528482304;
            c.S0 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.SP + 88, c.RA);
            a.WriteU32(c.SP + 84, c.S7);
            a.WriteU32(c.SP + 80, c.S6);
            a.WriteU32(c.SP + 76, c.S5);
            a.WriteU32(c.SP + 72, c.S4);
            a.WriteU32(c.SP + 68, c.S3);
            a.WriteU32(c.SP + 64, c.S2);
            a.WriteU32(c.SP + 60, c.S1);
            // S1 is the second block. S3 ends up as the address of record 0.
            c.S1 = a.ReadU32(c.S0 + 144);
            c.A0 = a.ReadU32(c.S1 + 692);
            c.V0 = a.ReadU32(c.A0 + 144);
            c.S6 = a.ReadU32(c.V0);
            c.S3 = a.ReadU32(c.S6 + 44);
            // S5 is the record index later passed to func_800966E8. It starts at 1 because record
            // 0 is written before the loop.
            c.S5 = 1;
            c.RA = 2148080676;
            func_80047F60(c, m);
            c.A0 = a.ReadU32(c.S0 + 36);
            c.A1 = a.ReadU32(c.S0 + 40);
            c.A2 = a.ReadU32(c.S0 + 44);
            c.A3 = 1;
            c.RA = 2148080696;
            func_800485EC(c, m);
            // S7 keeps the value 13 for the whole loop, where it is compared with the signed byte
            // at offset 92 of the shared block to choose between two paths.
            c.S7 = 13;
            c.RA = 2148080704;
            func_80047F98(c, m);
            c.V0 = a.ReadU16(c.S1 + 676);
            // Builds the halfword triple for record 0. The first halfword is the negated halfword
            // at S1+676, the second is S1+678 plus 2048 wrapped into 0..4095 (3000 gives 5048 &
            // 4095 = 952), and the third is 0.
            c.A0 = c.SP + 16;
            c.V0 = 0 - c.V0;
            a.WriteU16(c.SP + 16, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.S1 + 678);
            c.A1 = c.S3;
            a.WriteU16(c.SP + 20, (ushort)(0));
            c.V0 = c.V0 + 2048;
            c.V0 = c.V0 & 4095;
            a.WriteU16(c.SP + 18, (ushort)(c.V0));
            c.RA = 2148080748;
            func_800A7C4C(c, m);
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V1 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.S3 + 20, c.V1);
            c.V1 = a.ReadU32(c.V0 + 40);
            // S4 and S0 walk 12-byte entries starting at S1+116. Halfwords +0, +2 and +4 (read as
            // S4, S0-6 and S0-4) form a triple, and halfword +8 (S0) is an index. S2 points at +28
            // of the current record.
            c.S4 = c.S1 + 116;
            a.WriteU32(c.S3 + 24, c.V1);
            c.V0 = a.ReadU32(c.V0 + 44);
            c.S0 = c.S1 + 124;
            a.WriteU32(c.S3 + 28, c.V0);
            c.S3 = c.S3 + 48;
            c.S2 = c.S3 + 28;
            do
            {Interrupts.Poll(c, m);
                // An index of 0 selects the fallback triple at S1+668..672. Any other index k
                // selects the triple at S1 + k*8 + 324, so k = 2 reads S1+340, +342 and +344.
                c.V0 = a.ReadU16(c.S0);
                if (c.V0 != 0)
                {
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = (uint)((short)a.ReadU16(c.V0 + 324));
                    a.WriteU32(c.SP + 40, c.V0);
                    c.V0 = a.ReadU16(c.S0);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = (uint)((short)a.ReadU16(c.V0 + 326));
                    a.WriteU32(c.SP + 44, c.V0);
                    c.V0 = a.ReadU16(c.S0);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = (uint)((short)a.ReadU16(c.V0 + 328));
                    a.WriteU32(c.SP + 48, c.V0);
                }
                else
                {
                    c.V0 = c.V0 << 3;
                    c.V0 = (uint)((short)a.ReadU16(c.S1 + 668));
                    a.WriteU32(c.SP + 40, c.V0);
                    c.V0 = (uint)((short)a.ReadU16(c.S1 + 670));
                    a.WriteU32(c.SP + 44, c.V0);
                    c.V0 = (uint)((short)a.ReadU16(c.S1 + 672));
                    a.WriteU32(c.SP + 48, c.V0);
                }
                // func_8003B088 receives the entry's triple at SP+24, the selected triple at
                // SP+40, the halfword triple at SP+16, and 1 in A3.
                c.A0 = c.SP + 24;
                c.V0 = (uint)((short)a.ReadU16(c.S4));
                c.A1 = c.SP + 40;
                a.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)((short)a.ReadU16(c.S0 - 6));
                c.A2 = c.SP + 16;
                a.WriteU32(c.SP + 28, c.V0);
                c.V0 = (uint)((short)a.ReadU16(c.S0 - 4));
                c.A3 = 1;
                a.WriteU32(c.SP + 32, c.V0);
                c.RA = 2148080972;
                func_8003B088(c, m);
                // Only when all three words of the two triples match after the call is the first
                // halfword at SP+16 set to -1024 (stored as its low 16 bits).
                c.V1 = a.ReadU32(c.SP + 40);
                c.V0 = a.ReadU32(c.SP + 24);
                if(c.V1 == c.V0)
                {
                    c.V1 = a.ReadU32(c.SP + 44);
                    c.V0 = a.ReadU32(c.SP + 28);
                    if(c.V1 == c.V0)
                    {
                        c.V1 = a.ReadU32(c.SP + 48);
                        c.V0 = a.ReadU32(c.SP + 32);
                        if(c.V1 != c.V0)
                        {
                            c.V0 = 4294966272;
                        }
                        else
                        {
                            c.V0 = 4294966272;
                            a.WriteU16(c.SP + 16, (ushort)(c.V0));
                        }
                    }
                }
                // When the mode byte equals 13, the second halfword is set again to the S1+678 +
                // 2048 wrapped value; otherwise it is left as it stands.
                c.V0 = 528482304;
                c.V0 = a.ReadU32(c.V0 + 164);
                c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
                if(c.V0 != c.S7)
                {
                    c.A0 = c.SP + 16;
                }
                else
                {
                    c.A0 = c.SP + 16;
                    c.V0 = a.ReadU16(c.S1 + 678);
                    c.V0 = c.V0 + 2048;
                    c.V0 = c.V0 & 4095;
                    a.WriteU16(c.SP + 18, (ushort)(c.V0));
                }
                // The third halfword is cleared on every pass before func_800A7C4C is called with
                // the triple and the current record.
                c.A1 = c.S3;
                a.WriteU16(c.SP + 20, (ushort)(0));
                c.RA = 2148081096;
                func_800A7C4C(c, m);
                // Sign-extends the entry's three halfwords into the record's words at +20, +24 and
                // +28 (S2-8, S2-4, S2).
                c.V0 = (uint)((short)a.ReadU16(c.S4));
                c.V1 = 528482304;
                c.V1 = a.ReadU32(c.V1 + 164);
                a.WriteU32(c.S2 - 8, c.V0);
                c.V0 = (uint)((short)a.ReadU16(c.S0 - 6));
                a.WriteU32(c.S2 - 4, c.V0);
                c.V0 = (uint)((short)a.ReadU16(c.S0 - 4));
                a.WriteU32(c.S2, c.V0);
                // Outside mode 13, func_800966E8 receives S6, the record index and the signed
                // halfword at S1 + k*8 + 338 for the entry's index k. For k = 0 this reads S1+338.
                c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 92);
                if(c.V0 == c.S7)
                {
                    c.A0 = c.S6;
                }
                else
                {
                    c.A0 = c.S6;
                    c.V0 = a.ReadU16(c.S0);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.S1 + c.V0;
                    c.A2 = (uint)((short)a.ReadU16(c.V0 + 338));
                    c.A1 = c.S5;
                    c.RA = 2148081180;
                    func_800966E8(c, m);
                }
                // Entries advance by 12 bytes and records by 48. The loop exits once S5 reaches
                // 15, giving 14 passes.
                c.S5 = c.S5 + 1;
                c.S0 = c.S0 + 12;
                c.S4 = c.S4 + 12;
                c.S2 = c.S2 + 48;
                c.V0 = (uint)((c.S5 < 15) ? 1 : 0);
                c.S3 = c.S3 + 48;
            } while(c.V0 != 0);
            // Restores the saved registers in the reverse of the frame layout and releases the 96
            // bytes.
            c.RA = a.ReadU32(c.SP + 88);
            c.S7 = a.ReadU32(c.SP + 84);
            c.S6 = a.ReadU32(c.SP + 80);
            c.S5 = a.ReadU32(c.SP + 76);
            c.S4 = a.ReadU32(c.SP + 72);
            c.S3 = a.ReadU32(c.SP + 68);
            c.S2 = a.ReadU32(c.SP + 64);
            c.S1 = a.ReadU32(c.SP + 60);
            c.S0 = a.ReadU32(c.SP + 56);
            c.SP = c.SP + 96;
        }
        
        /// <summary>
        /// Writes eleven halfword triples into the ring in the second block, then clears its word
        /// at +328. When A0 is 1, the base is the shared triple and the weight tables are walked
        /// forward, entries 0 to 10. Any other A0 makes the base an offset point, aims the deltas
        /// back at the shared triple, and walks the tables from entry 10 down to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80091E64(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // The 80-byte frame holds the base triple at +16..+24, the delta triple at +32..+40,
            // the point being built at +48..+56, and S0, S1 and RA at +64..+72.
            c.SP = c.SP - 80;
            c.V1 = 528482304;
            c.V1 = a.ReadU32(c.V1 + 164);
            c.V0 = 1;
            a.WriteU32(c.SP + 72, c.RA);
            a.WriteU32(c.SP + 68, c.S1);
            a.WriteU32(c.SP + 64, c.S0);
            c.S1 = a.ReadU32(c.V1 + 144);
            if(c.A0 == c.V0)
            {
                c.A2 = 2148401152;
                c.T0 = a.ReadU32(c.V1 + 36);
                a.WriteU32(c.SP + 16, c.T0);
                c.T2 = a.ReadU32(c.V1 + 40);
                c.A0 = 0;
                a.WriteU32(c.SP + 20, c.T2);
                c.T1 = a.ReadU32(c.V1 + 44);
                c.A3 = 2148401152;
                a.WriteU32(c.SP + 24, c.T1);
                // The table at 2148401152+4576 has 4-byte entries indexed by S1+678 masked to
                // 0..4095. Its signed halfwords at +0 and +2 are scaled by 125/512: the shifts
                // give (v*31)*4 + v = 125v, followed by an arithmetic shift right of 9. For
                // example, 4096 becomes 512000 >> 9 = 1000.
                c.V0 = a.ReadU16(c.S1 + 678);
                c.A3 = c.A3 + 4576;
                c.V0 = c.V0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A3;
                c.V0 = (uint)((short)a.ReadU16(c.V0));
                c.A1 = c.SP + 48;
                // The vertical delta starts at 0 and stays 0 when func_800361B4 returns 0.
                a.WriteU32(c.SP + 36, 0);
                c.V1 = c.V0 << 5;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V1 = (uint)((int)c.V1 >> 9);
                a.WriteU32(c.SP + 32, c.V1);
                c.V0 = a.ReadU16(c.S1 + 678);
                c.A2 = c.A0;
                c.V0 = c.V0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A3;
                c.A3 = (uint)((short)a.ReadU16(c.V0 + 2));
                // func_800361B4 is passed the point (base x + dx, base y, base z + dz) at SP+48,
                // with 0 in both A0 and A2.
                c.T0 = c.T0 + c.V1;
                a.WriteU32(c.SP + 48, c.T0);
                a.WriteU32(c.SP + 52, c.T2);
                c.V0 = c.A3 << 5;
                c.V0 = c.V0 - c.A3;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A3;
                c.V0 = (uint)((int)c.V0 >> 9);
                c.T1 = c.T1 + c.V0;
                a.WriteU32(c.SP + 40, c.V0);
                a.WriteU32(c.SP + 56, c.T1);
                c.RA = 2148081456;
                func_800361B4(c, m);
                c.S0 = c.V0;
                // A nonzero result is treated as an address. The vertical delta becomes its signed
                // halfword at +16 minus base y.
                if(c.S0 == 0)
                {
                    c.A3 = 0;
                }
                else
                {
                    c.A3 = 0;
                    c.V0 = (uint)((short)a.ReadU16(c.S0 + 16));
                    c.V1 = a.ReadU32(c.SP + 20);
                    c.V0 = c.V0 - c.V1;
                    a.WriteU32(c.SP + 36, c.V0);
                }
                // A2 walks the word table at base+584 and T0 the word table at base+628, both with
                // a 4-byte stride. A3 counts from 0 to 10.
                c.V0 = 2148401152;
                c.A2 = c.V0 + 584;
                c.V0 = 2148401152;
                c.T0 = c.V0 + 628;
                do
                {Interrupts.Poll(c, m);
                    // Each coordinate is base + (delta * weight) >> 16 using the A2 table, so a
                    // weight of 32768 lands halfway along the delta. The y coordinate also
                    // subtracts (500 * w) >> 16 using the T0 table (31, 124, 125, then 500 times
                    // w), so w = 65536 lowers y by 500.
                    c.V1 = a.ReadU32(c.SP + 32);
                    c.V0 = a.ReadU32(c.A2);
                    var t8074 = (long)((int)(c.V1)) * ((int)(c.V0));
                    c.LO = (uint)(t8074); c.HI = (uint)(t8074 >> 32);
                    c.V0 = a.ReadU32(c.SP + 16);
                    c.V1 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = a.ReadU32(c.SP + 36);
                    a.WriteU32(c.SP + 48, c.V0);
                    c.V0 = a.ReadU32(c.A2);
                    var t8078 = (long)((int)(c.V1)) * ((int)(c.V0));
                    c.LO = (uint)(t8078); c.HI = (uint)(t8078 >> 32);
                    c.A0 = a.ReadU32(c.SP + 20);
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 16);
                    c.V1 = a.ReadU32(c.T0);
                    c.A0 = c.A0 + c.V0;
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = a.ReadU32(c.SP + 40);
                    c.A0 = c.A0 - c.V0;
                    a.WriteU32(c.SP + 52, c.A0);
                    c.V0 = a.ReadU32(c.A2);
                    var t8092 = (long)((int)(c.V1)) * ((int)(c.V0));
                    c.LO = (uint)(t8092); c.HI = (uint)(t8092 >> 32);
                    c.A1 = 715784192;
                    c.V0 = a.ReadU32(c.SP + 24);
                    c.V1 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.SP + 56, c.V0);
                    // S1+100 holds the next slot i. The low 16 bits of the three point words go to
                    // S1 + i*8 + 0, +2 and +4, so twelve slots span S1+0..95.
                    c.V0 = (uint)((ushort)a.ReadU16(c.S1 + 100));
                    c.V1 = a.ReadU16(c.SP + 48);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S1;
                    a.WriteU16(c.V0, (ushort)(c.V1));
                    c.V0 = (uint)((ushort)a.ReadU16(c.S1 + 100));
                    c.V1 = a.ReadU16(c.SP + 52);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S1;
                    a.WriteU16(c.V0 + 2, (ushort)(c.V1));
                    c.V0 = (uint)((ushort)a.ReadU16(c.S1 + 100));
                    c.V1 = a.ReadU16(c.SP + 56);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S1;
                    a.WriteU16(c.V0 + 4, (ushort)(c.V1));
                    // Advances the slot modulo 12. The high word of (i+1) times the constant in
                    // A1, shifted right by 1 and with the sign bit subtracted, is the quotient q,
                    // and the new slot is (i+1) - 12q, so i = 11 gives 12 - 12 = 0. S1+98 receives
                    // the slot just written, read before the update.
                    c.A0 = (uint)((ushort)a.ReadU16(c.S1 + 100));
                    c.A1 = c.A1 | 43691;
                    c.A0 = c.A0 + 1;
                    var t8126 = (long)((int)(c.A0)) * ((int)(c.A1));
                    c.LO = (uint)(t8126); c.HI = (uint)(t8126 >> 32);
                    c.A3 = c.A3 + 1;
                    c.T0 = c.T0 + 4;
                    c.V0 = (uint)((ushort)a.ReadU16(c.S1 + 100));
                    c.A2 = c.A2 + 4;
                    a.WriteU16(c.S1 + 98, (ushort)(c.V0));
                    c.V0 = (uint)((int)c.A0 >> 31);
                    c.V1 = c.HI;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.A0 = c.A0 - c.V0;
                    // A3 runs from 0 to 10, so exactly eleven points are written.
                    c.V0 = (uint)(((int)c.A3 < 11) ? 1 : 0);
                    a.WriteU16(c.S1 + 100, (ushort)(c.A0));
                } while(c.V0 != 0);
                // Both paths clear the word at S1+328 after their eleven writes.
                a.WriteU32(c.S1 + 328, 0);
            }
            else
            {
                // In this path the base triple is the shared triple with the same 125/512-scaled
                // table values added to x and z, stored back over SP+16 and SP+24.
                c.A2 = 2148401152;
                c.A1 = a.ReadU32(c.V1 + 36);
                a.WriteU32(c.SP + 16, c.A1);
                c.V0 = a.ReadU32(c.V1 + 40);
                a.WriteU32(c.SP + 20, c.V0);
                c.A3 = a.ReadU32(c.V1 + 44);
                a.WriteU32(c.SP + 24, c.A3);
                c.V0 = a.ReadU16(c.S1 + 678);
                c.A2 = c.A2 + 4576;
                c.V0 = c.V0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V1 = (uint)((short)a.ReadU16(c.V0));
                c.A0 = 0;
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 9);
                c.A1 = c.A1 + c.V0;
                a.WriteU32(c.SP + 16, c.A1);
                c.V0 = a.ReadU16(c.S1 + 678);
                c.A1 = c.SP + 16;
                c.V0 = c.V0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A2;
                c.V1 = (uint)((short)a.ReadU16(c.V0 + 2));
                c.A2 = c.A0;
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 9);
                c.A3 = c.A3 + c.V0;
                a.WriteU32(c.SP + 24, c.A3);
                c.RA = 2148081948;
                func_800361B4(c, m);
                c.S0 = c.V0;
                // A3 starts at 10 either way. A nonzero result sets base y to its signed halfword
                // at +16 plus whatever func_8009B1AC returns for 10000; otherwise base y stays the
                // shared y.
                if(c.S0 == 0)
                {
                    c.A3 = 10;
                }
                else
                {
                    c.A3 = 10;
                    c.A0 = 10000;
                    c.RA = 2148081968;
                    func_8009B1AC(c, m);
                    c.V1 = (uint)((short)a.ReadU16(c.S0 + 16));
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.SP + 20, c.V1);
                    c.A3 = 10;
                }
                // The deltas run from the base back to the shared triple, so a weight of 0 gives
                // the base and 65536 gives the shared triple, before the y term is subtracted.
                c.A1 = 528482304;
                c.A1 = a.ReadU32(c.A1 + 164);
                c.V1 = a.ReadU32(c.SP + 16);
                c.V0 = a.ReadU32(c.A1 + 36);
                c.A0 = a.ReadU32(c.SP + 20);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.SP + 32, c.V0);
                // Both tables start at entry 10 (offset 40) and step back 4 bytes per pass. The
                // loop runs while A3 >= 0, giving 11 passes.
                c.V0 = 2148401152;
                c.V0 = c.V0 + 584;
                c.A2 = c.V0 + 40;
                c.V0 = 2148401152;
                c.V1 = a.ReadU32(c.A1 + 40);
                c.V0 = c.V0 + 628;
                c.V1 = c.V1 - c.A0;
                a.WriteU32(c.SP + 36, c.V1);
                c.V1 = a.ReadU32(c.A1 + 44);
                c.A0 = a.ReadU32(c.SP + 24);
                c.T0 = c.V0 + 40;
                c.V1 = c.V1 - c.A0;
                a.WriteU32(c.SP + 40, c.V1);
                do
                {Interrupts.Poll(c, m);
                    c.V1 = a.ReadU32(c.SP + 32);
                    c.V0 = a.ReadU32(c.A2);
                    var t9438 = (long)((int)(c.V1)) * ((int)(c.V0));
                    c.LO = (uint)(t9438); c.HI = (uint)(t9438 >> 32);
                    c.V0 = a.ReadU32(c.SP + 16);
                    c.V1 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = a.ReadU32(c.SP + 36);
                    a.WriteU32(c.SP + 48, c.V0);
                    c.V0 = a.ReadU32(c.A2);
                    var t9442 = (long)((int)(c.V1)) * ((int)(c.V0));
                    c.LO = (uint)(t9442); c.HI = (uint)(t9442 >> 32);
                    c.A0 = a.ReadU32(c.SP + 20);
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 16);
                    c.V1 = a.ReadU32(c.T0);
                    c.A0 = c.A0 + c.V0;
                    c.V0 = c.V1 << 5;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = a.ReadU32(c.SP + 40);
                    c.A0 = c.A0 - c.V0;
                    a.WriteU32(c.SP + 52, c.A0);
                    c.V0 = a.ReadU32(c.A2);
                    var t9456 = (long)((int)(c.V1)) * ((int)(c.V0));
                    c.LO = (uint)(t9456); c.HI = (uint)(t9456 >> 32);
                    c.A1 = 715784192;
                    c.V0 = a.ReadU32(c.SP + 24);
                    c.V1 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.SP + 56, c.V0);
                    c.V0 = (uint)((ushort)a.ReadU16(c.S1 + 100));
                    c.V1 = a.ReadU16(c.SP + 48);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S1;
                    a.WriteU16(c.V0, (ushort)(c.V1));
                    c.V0 = (uint)((ushort)a.ReadU16(c.S1 + 100));
                    c.V1 = a.ReadU16(c.SP + 52);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S1;
                    a.WriteU16(c.V0 + 2, (ushort)(c.V1));
                    c.V0 = (uint)((ushort)a.ReadU16(c.S1 + 100));
                    c.V1 = a.ReadU16(c.SP + 56);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S1;
                    a.WriteU16(c.V0 + 4, (ushort)(c.V1));
                    c.A0 = (uint)((ushort)a.ReadU16(c.S1 + 100));
                    c.A1 = c.A1 | 43691;
                    c.A0 = c.A0 + 1;
                    var t9502 = (long)((int)(c.A0)) * ((int)(c.A1));
                    c.LO = (uint)(t9502); c.HI = (uint)(t9502 >> 32);
                    c.A3 = c.A3 - 1;
                    c.T0 = c.T0 - 4;
                    c.V0 = (uint)((ushort)a.ReadU16(c.S1 + 100));
                    c.A2 = c.A2 - 4;
                    a.WriteU16(c.S1 + 98, (ushort)(c.V0));
                    c.V0 = (uint)((int)c.A0 >> 31);
                    c.V1 = c.HI;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.A0 = c.A0 - c.V0;
                    a.WriteU16(c.S1 + 100, (ushort)(c.A0));
                } while((int)c.A3 >= 0);
                a.WriteU32(c.S1 + 328, 0);
            }
            c.RA = a.ReadU32(c.SP + 72);
            c.S1 = a.ReadU32(c.SP + 68);
            c.S0 = a.ReadU32(c.SP + 64);
            c.SP = c.SP + 80;
        }
        
        /// <summary>
        /// Writes three words into the 12-byte buffer at A0, taken from the object whose pointer is
        /// at +284 of the second block. The byte at +6 of the object at [shared+12] chooses the
        /// middle word. When the byte is zero, the object's words +36, +40 and +44 are copied. When
        /// it is nonzero, the middle word is the signed halfword at +144 of the object pointed to
        /// by its +128 word, and func_80048548 is then called with 249 and 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800922C4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.V1 = a.ReadU32(c.V0 + 12);
            c.V1 = a.ReadU8(c.V1 + 6);
            c.A1 = a.ReadU32(c.V0 + 144);
            if(c.V1 == 0)
            {
                c.V0 = a.ReadU32(c.A1 + 284);
                c.V0 = a.ReadU32(c.V0 + 36);
                a.WriteU32(c.A0, c.V0);
                c.V0 = a.ReadU32(c.A1 + 284);
                c.V0 = a.ReadU32(c.V0 + 40);
                a.WriteU32(c.A0 + 4, c.V0);
                c.V0 = a.ReadU32(c.A1 + 284);
                c.V0 = a.ReadU32(c.V0 + 44);
                a.WriteU32(c.A0 + 8, c.V0);
            }
            else
            {
                c.V0 = a.ReadU32(c.A1 + 284);
                c.V0 = a.ReadU32(c.V0 + 36);
                a.WriteU32(c.A0, c.V0);
                c.V0 = a.ReadU32(c.A1 + 284);
                c.V0 = a.ReadU32(c.V0 + 128);
                c.V0 = (uint)((short)a.ReadU16(c.V0 + 144));
                a.WriteU32(c.A0 + 4, c.V0);
                c.V0 = a.ReadU32(c.A1 + 284);
                c.V0 = a.ReadU32(c.V0 + 44);
                // A1 and A0 are reused for the call only after the final store to the buffer, so
                // the caller's buffer address is no longer in A0 afterwards.
                c.A1 = 0;
                a.WriteU32(c.A0 + 8, c.V0);
                c.A0 = 249;
                c.RA = 2148082548;
                func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// Calls func_80046D74(1, 1) and func_80047FC8, then copies the shared triple into the
        /// first three words of the second block. It then calls func_80092764 and stores the result
        /// of func_80048548(89, 1) at +5828 of the second block. The copy comes after func_80047FC8
        /// and before func_80092764.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80092384(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A0 = 1;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.A1 = c.A0;
            c.RA = 2148082600;
            func_80046D74(c, m);
            c.RA = 2148082608;
            func_80047FC8(c, m);
            c.V1 = 528482304;
            c.V1 = a.ReadU32(c.V1 + 164);
            c.V0 = a.ReadU32(c.V1 + 36);
            a.WriteU32(c.S0, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            a.WriteU32(c.S0 + 4, c.V0);
            c.V0 = a.ReadU32(c.V1 + 44);
            a.WriteU32(c.S0 + 8, c.V0);
            c.RA = 2148082656;
            func_80092764(c, m);
            c.A0 = 89;
            c.A1 = 1;
            c.RA = 2148082668;
            func_80048548(c, m);
            a.WriteU32(c.S0 + 5828, c.V0);
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
        
        /// <summary>
        /// After func_80092BD8, passes the address of the shared triple and the word at +100 of the
        /// object at [shared+8] to func_800490B0, and its result picks one of two paths. V0 is
        /// always 0 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80092400(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            c.RA = 2148082720;
            func_80092BD8(c, m);
            c.A0 = 528482304;
            c.A0 = a.ReadU32(c.A0 + 164);
            c.V0 = a.ReadU32(c.A0 + 8);
            c.A1 = a.ReadU32(c.V0 + 100);
            c.A0 = c.A0 + 36;
            c.RA = 2148082752;
            func_800490B0(c, m);
            if(c.V0 != 0)
            {
                // On a nonzero result, calls func_80046D74(2, 1) and sets bit value 4096 in the
                // shared word at +80. It also sets bit value 64 in halfword +10 of the object
                // found through [[shared+112]], and clears bit value 16 in the word at +84.
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 2148082768;
                func_80046D74(c, m);
                c.A0 = 528482304;
                c.A0 = a.ReadU32(c.A0 + 164);
                c.V0 = a.ReadU32(c.A0 + 80);
                c.V1 = a.ReadU32(c.A0 + 112);
                c.V0 = c.V0 | 4096;
                a.WriteU32(c.A0 + 80, c.V0);
                c.V1 = a.ReadU32(c.V1);
                c.V0 = a.ReadU16(c.V1 + 10);
                c.V0 = c.V0 | 64;
                a.WriteU16(c.V1 + 10, (ushort)(c.V0));
                c.V0 = a.ReadU32(c.A0 + 84);
                c.V1 = 4294967279;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 84, c.V0);
            }
            else
            {
                // On zero, advances the halfword at +66 of the object at [shared+128] by 17 and
                // wraps it into 0..4095 (4090 gives 4107 & 4095 = 11). It then calls func_800A7A3C
                // with that object's +64 address and shared+16.
                c.A0 = 2;
                c.A1 = 528482304;
                c.A1 = a.ReadU32(c.A1 + 164);
                c.V1 = a.ReadU32(c.A1 + 128);
                c.A1 = c.A1 + 16;
                c.V0 = a.ReadU16(c.V1 + 66);
                c.A0 = c.V1 + 64;
                c.V0 = c.V0 + 17;
                c.V0 = c.V0 & 4095;
                a.WriteU16(c.V1 + 66, (ushort)(c.V0));
                c.RA = 2148082884;
                func_800A7A3C(c, m);
                c.A0 = 528482304;
                c.A0 = a.ReadU32(c.A0 + 164);
                c.V1 = 2148401152;
                // The table index is (-signed [shared+98]) & 63, with table entries 256 bytes
                // apart from base+4576; for example, 5 gives -5 & 63 = 59. Shifting left by 16 and
                // then arithmetically right by 24 takes the halfword's upper byte with its sign,
                // so 0x4000 gives 64, then 64 - 125 = -61, and the new y at shared+40 is [S0+4] -
                // 61.
                c.V0 = (uint)((short)a.ReadU16(c.A0 + 98));
                c.V1 = c.V1 + 4576;
                c.V0 = 0 - c.V0;
                c.V0 = c.V0 & 63;
                c.V0 = c.V0 << 8;
                c.V0 = c.V0 + c.V1;
                c.V0 = a.ReadU16(c.V0);
                c.A1 = a.ReadU32(c.S0 + 4);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V0 = c.V0 - 125;
                c.A1 = c.A1 + c.V0;
                a.WriteU32(c.A0 + 40, c.A1);
                // func_800485EC receives the second block's first word, the adjusted y still in
                // A1, its third word, and 1 in A3.
                c.A0 = a.ReadU32(c.S0);
                c.A2 = a.ReadU32(c.S0 + 8);
                c.A3 = 1;
                c.RA = 2148082964;
                func_800485EC(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.V0 = 0;
            c.SP = c.SP + 24;
        }
    }
}
