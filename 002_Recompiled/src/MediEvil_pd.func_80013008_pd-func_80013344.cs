/*
 * Walks a list of 120-byte records reached through a global pointer. For each record whose 16-bit
 * counter is nonzero, it decrements the counter, writes a scaled value into three bytes of a
 * packet, and builds four stack vertices from a table of extents. It then calls two helpers, runs
 * GTE transforms, and links the packet into a depth-indexed list when the averaged depth is in
 * range. func_80013008_pd does the whole job in one loop with its own 104-byte stack frame. The
 * other three methods split that same work and share that frame and the registers S0–S7 and FP:
 * func_80013064_pd runs a record's body up to the last vertex load, func_800132A4_pd finishes the
 * transform, linking and advance, and func_80013344 only advances. Both of the last two either
 * loop back through Dispatcher.Call or restore the saved registers and pop the frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_pd
    {
        /// <summary>
        /// Saves RA, FP and S0–S7 in a 104-byte frame, processes every record, then restores them.
        /// Frame bytes SP+16..SP+59 serve as scratch: a three-halfword difference at SP+16, four
        /// 8-byte vertices at SP+24..SP+55, and the depth word at SP+56.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013008_pd(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // The list header comes from a pointer kept at a fixed global address. Its word at +0
            // is the record count and its word at +8 is the base of the first record.
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 8056u);
            c.SP = c.SP - 104u;
            a.WriteU32(c.SP + 100u, c.RA);
            a.WriteU32(c.SP + 96u, c.FP);
            a.WriteU32(c.SP + 92u, c.S7);
            a.WriteU32(c.SP + 88u, c.S6);
            a.WriteU32(c.SP + 84u, c.S5);
            a.WriteU32(c.SP + 80u, c.S4);
            a.WriteU32(c.SP + 76u, c.S3);
            a.WriteU32(c.SP + 72u, c.S2);
            a.WriteU32(c.SP + 68u, c.S1);
            a.WriteU32(c.SP + 64u, c.S0);
            c.S4 = a.ReadU32(c.V0 + 0u);
            c.S3 = a.ReadU32(c.V0 + 8u);
            // The count is compared as signed, so zero or a negative count skips the loop and goes
            // straight to restoring the registers.
            if ((int)c.S4 <= (int)(int)(short)((ushort)(0u)))
            {
                c.V0 = 2147549184u;
            }
            else
            {
                c.V0 = 2147549184u;
                // S2 points to a table of 4-byte entries, each holding two signed halfwords at +0
                // and +2 that give the vertex extents used below.
                c.S2 = c.V0 + (uint)(int)(short)((ushort)(22032u));
                // FP, S7 and S5 all hold the same fixed base and S6 is that base plus 52. Being
                // callee-saved registers, they keep these values across the helper calls; FP+56
                // doubles as a spill slot for the record pointer.
                c.FP = 528482304u;
                c.S7 = 528482304u;
                c.S5 = 528482304u;
                c.S6 = c.S5 + (uint)(int)(short)((ushort)(52u));
                // S0 runs 8 bytes ahead of S3, so the fields read at S0-6, S0-4 and S0-2 are the
                // halfwords at record offsets 2, 4 and 6.
                c.S0 = c.S3 + (uint)(int)(short)((ushort)(8u));
                while (true)
                {
                    // Interrupts are polled once per record, before any work is done on it.
                    Interrupts.Poll(c, m);
                    c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 4u)));
                    // A record whose counter at S0-4 is zero is left alone: no bytes written, no
                    // calls, no linking. Only the pointers and the count move on.
                    if (c.V1 == 0u)
                    {
                        c.A1 = c.S0;
                    }
                    else
                    {
                        c.A1 = c.S0;
                        c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 2u)));
                        { long __t = ((long)(int)c.V1*(long)(int)c.V0); c.LO = (uint)__t; c.HI = (uint)(__t >> 32); }
                        c.V0 = 528482304u;
                        c.V1 = a.ReadU32(c.V0 + 4u);
                        // S1 = S3 + 40*(n+1), where n is the word at base+4: n*4+n, times 8, gives
                        // 40*n, plus 40. For n = 1 that is S3+80, so n picks one of several
                        // 40-byte packets inside the record.
                        c.V0 = (uint)(c.V1) << ((int)(2u) & 31);
                        c.V0 = c.V0 + c.V1;
                        c.V0 = (uint)(c.V0) << ((int)(3u) & 31);
                        c.V0 = c.V0 + (uint)(int)(short)((ushort)(40u));
                        c.S1 = c.S3 + c.V0;
                        c.T0 = c.LO;
                        // The arithmetic shift by 8 scales the product down. For example, counter
                        // 16 and factor 32 give 512, and 512>>8 = 2, which is stored in the bytes
                        // at S1+4, +5 and +6. Only the low byte of the shifted value is kept.
                        c.V0 = (uint)(((int)c.T0) >> ((int)(8u) & 31));
                        a.WriteU8(c.S1 + (uint)(int)(short)((ushort)(4u)), (byte)c.V0);
                        a.WriteU8(c.S1 + (uint)(int)(short)((ushort)(5u)), (byte)c.V0);
                        a.WriteU8(c.S1 + (uint)(int)(short)((ushort)(6u)), (byte)c.V0);
                        c.A2 = a.ReadU32(c.S5 + 52u);
                        c.A0 = a.ReadU32(c.S7 + 8u);
                        c.V0 = a.ReadU16(c.S0 - 4u);
                        c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
                        // The record pointer is parked at FP+56 so it can be read back after
                        // func_800A4E3C, since only memory and callee-saved registers are relied
                        // on to survive that call.
                        a.WriteU32(c.FP + 56u, c.S0);
                        // The counter is decremented before the transforms and stored back as 16
                        // bits. The zero check above means it is never decremented from 0.
                        c.V0 = c.V0 - 1u;
                        { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.S0 - 4u, __v); }
                        c.V0 = c.V1;
                        // The halfword at S0-6 indexes the S2 table, each entry being 4 bytes.
                        // Each extent is halved by shifting left 16 and then arithmetic right 17,
                        // which sign-extends the halfword and divides by 2 rounding down: 100
                        // becomes 50, and -3 becomes -2.
                        c.V1 = (uint)(c.V1) << ((int)(2u) & 31);
                        c.V0 = (uint)(c.V0) << ((int)(2u) & 31);
                        c.V0 = c.V0 + c.S2;
                        c.V1 = c.V1 + c.S2;
                        c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.V0 + (uint)(int)(short)((ushort)(2u)))));
                        c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V1 + (uint)(int)(short)((ushort)(0u)))));
                        c.V0 = (uint)(c.V0) << ((int)(16u) & 31);
                        c.V0 = (uint)(((int)c.V0) >> ((int)(17u) & 31));
                        c.V0 = 0u - c.V0;
                        c.V1 = (uint)(c.V1) << ((int)(16u) & 31);
                        c.V1 = (uint)(((int)c.V1) >> ((int)(17u) & 31));
                        { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(52u)), __v); }
                        c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
                        c.V1 = 0u - c.V1;
                        a.WriteU32(c.SP + 48u, c.V1);
                        c.V0 = (uint)(c.V0) << ((int)(2u) & 31);
                        c.V0 = c.V0 + c.S2;
                        c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V0 + (uint)(int)(short)((ushort)(0u)))));
                        c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
                        c.V1 = (uint)(c.V1) << ((int)(16u) & 31);
                        c.V0 = (uint)(c.V0) << ((int)(2u) & 31);
                        c.V0 = c.V0 + c.S2;
                        c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.V0 + (uint)(int)(short)((ushort)(2u)))));
                        c.V1 = (uint)(((int)c.V1) >> ((int)(17u) & 31));
                        a.WriteU32(c.SP + 40u, c.V1);
                        c.V0 = (uint)(c.V0) << ((int)(16u) & 31);
                        c.V0 = (uint)(((int)c.V0) >> ((int)(17u) & 31));
                        c.V0 = 0u - c.V0;
                        { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(44u)), __v); }
                        c.A3 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
                        // func_800A4E3C is entered with A0 = (word at base+8)+160, A1 = the record
                        // pointer S0, and A2 = the word at base+52.
                        c.A0 = c.A0 + (uint)(int)(short)((ushort)(160u));
                        c.V0 = c.A3;
                        c.A3 = (uint)(c.A3) << ((int)(2u) & 31);
                        c.V0 = (uint)(c.V0) << ((int)(2u) & 31);
                        c.V0 = c.V0 + c.S2;
                        c.A3 = c.A3 + c.S2;
                        c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V0 + (uint)(int)(short)((ushort)(2u)))));
                        c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.A3 + (uint)(int)(short)((ushort)(0u)))));
                        c.V1 = (uint)(c.V1) << ((int)(16u) & 31);
                        c.V1 = (uint)(((int)c.V1) >> ((int)(17u) & 31));
                        c.V0 = (uint)(c.V0) << ((int)(16u) & 31);
                        c.V0 = (uint)(((int)c.V0) >> ((int)(17u) & 31));
                        { ushort __v = ((ushort)(c.V1)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(36u)), __v); }
                        c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
                        c.V0 = 0u - c.V0;
                        a.WriteU32(c.SP + 32u, c.V0);
                        c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
                        c.V1 = (uint)(c.V1) << ((int)(2u) & 31);
                        c.V1 = c.V1 + c.S2;
                        c.V0 = (uint)(c.V0) << ((int)(2u) & 31);
                        c.V0 = c.V0 + c.S2;
                        c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V1 + (uint)(int)(short)((ushort)(0u)))));
                        c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.V0 + (uint)(int)(short)((ushort)(2u)))));
                        c.V1 = (uint)(c.V1) << ((int)(16u) & 31);
                        c.V1 = (uint)(((int)c.V1) >> ((int)(17u) & 31));
                        c.V0 = (uint)(c.V0) << ((int)(16u) & 31);
                        c.V0 = (uint)(((int)c.V0) >> ((int)(17u) & 31));
                        a.WriteU32(c.SP + 24u, c.V1);
                        { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(28u)), __v); }
                        // RA is set to a fixed value before each call, so the callee always sees
                        // the same return address.
                        c.RA = 2147561924u;
                        MediEvil_game.func_800A4E3C(c, m);
                        // A2 and A3 are reloaded from memory after the call rather than trusted
                        // from before it.
                        c.A2 = a.ReadU32(c.S7 + 8u);
                        c.A3 = a.ReadU32(c.FP + 56u);
                        // Three halfword differences are computed: record +20, +24 and +28 minus
                        // the halfwords at +116, +120 and +124 of the structure that the word at
                        // object+124 points to. For example, 300 at record+20 and 100 at +116 give
                        // 200 at SP+16. Only the low 16 bits of each difference are stored.
                        c.V1 = a.ReadU32(c.A2 + 124u);
                        c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.A3 + 20u)));
                        c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V1 + 116u)));
                        c.A1 = c.SP + 16u;
                        c.V0 = c.V0 - c.V1;
                        { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(16u)), __v); }
                        c.V1 = a.ReadU32(c.A2 + 124u);
                        c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.A3 + 24u)));
                        c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V1 + 120u)));
                        // func_800A4880 is called with A0 = object+160, A1 = SP+16 (the difference
                        // triple) and A2 = (word at base+52)+20.
                        c.A0 = c.A2 + (uint)(int)(short)((ushort)(160u));
                        c.V0 = c.V0 - c.V1;
                        { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(18u)), __v); }
                        c.V1 = a.ReadU32(c.A2 + 124u);
                        c.V0 = a.ReadU16(c.A3 + 28u);
                        c.A2 = a.ReadU32(c.S5 + 52u);
                        c.V1 = a.ReadU16(c.V1 + 124u);
                        c.A2 = c.A2 + (uint)(int)(short)((ushort)(20u));
                        c.V0 = c.V0 - c.V1;
                        { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(20u)), __v); }
                        c.RA = 2147562012u;
                        MediEvil_game.func_800A4880(c, m);
                        // Eight words of the block pointed to by base+52 are copied into GTE
                        // control registers 0–7. The same block plus 20 was A2 for func_800A4880,
                        // and its words at +20..+28 feed control registers 5–7, so these loads
                        // come after that call. The third argument to each write is a fixed value
                        // passed along unchanged.
                        c.T0 = a.ReadU32(c.S6 + 0u);
                        c.T4 = a.ReadU32(c.T0 + 0u);
                        c.T5 = a.ReadU32(c.T0 + 4u);
                        ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147562028u);
                        ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147562032u);
                        c.T4 = a.ReadU32(c.T0 + 8u);
                        c.T5 = a.ReadU32(c.T0 + 12u);
                        c.T6 = a.ReadU32(c.T0 + 16u);
                        ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147562048u);
                        ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147562052u);
                        ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147562056u);
                        c.T4 = a.ReadU32(c.T0 + 20u);
                        c.T5 = a.ReadU32(c.T0 + 24u);
                        ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147562068u);
                        c.T6 = a.ReadU32(c.T0 + 28u);
                        ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147562076u);
                        ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147562080u);
                        // The vertices at SP+24, +32 and +40 go into data registers 0–5, two words
                        // each, and Rtpt transforms all three. Data register 12 is then saved at
                        // S1+8.
                        c.V0 = c.SP + 24u;
                        uint _v0_0 = a.ReadU32(c.V0 + 0u);
                        ZalriVel.Runtime.Gte.Write(0, _v0_0);
                        uint _v1_1 = a.ReadU32(c.V0 + 4u);
                        ZalriVel.Runtime.Gte.Write(1, _v1_1);
                        uint _v2_2 = a.ReadU32(c.V0 + 8u);
                        ZalriVel.Runtime.Gte.Write(2, _v2_2);
                        uint _v3_3 = a.ReadU32(c.V0 + 12u);
                        ZalriVel.Runtime.Gte.Write(3, _v3_3);
                        uint _v4_4 = a.ReadU32(c.V0 + 16u);
                        ZalriVel.Runtime.Gte.Write(4, _v4_4);
                        uint _v5_5 = a.ReadU32(c.V0 + 20u);
                        ZalriVel.Runtime.Gte.Write(5, _v5_5);
                        ZalriVel.Runtime.Gte.Rtpt(12, false);
                        c.V0 = c.S1 + 8u;
                        uint _v12_9 = ZalriVel.Runtime.Gte.Read(12);
                        a.WriteU32(c.V0 + 0u, _v12_9);
                        // The fourth vertex at SP+48 goes into data registers 0 and 1 and is
                        // transformed alone with Rtps. Avsz4's result is then read from data
                        // register 7 and kept at SP+56.
                        c.V0 = c.SP + 48u;
                        uint _v0_12 = a.ReadU32(c.V0 + 0u);
                        ZalriVel.Runtime.Gte.Write(0, _v0_12);
                        uint _v1_15 = a.ReadU32(c.V0 + 4u);
                        ZalriVel.Runtime.Gte.Write(1, _v1_15);
                        ZalriVel.Runtime.Gte.Rtps(12, false);
                        ZalriVel.Runtime.Gte.Avsz4();
                        c.V0 = c.SP + 56u;
                        uint _v7_23 = ZalriVel.Runtime.Gte.Read(7);
                        a.WriteU32(c.V0 + 0u, _v7_23);
                        c.V0 = 528482304u;
                        // The depth z at SP+56 is compared unsigned against the halfword at
                        // base+142 and against 4, and only 4 <= z < limit goes on. For example,
                        // with limit 1000, z = 3 and z = 1000 both leave the packet unlinked,
                        // while z = 10 links it.
                        c.V0 = a.ReadU16(c.V0 + 142u);
                        c.V1 = a.ReadU32(c.SP + 56u);
                        c.V0 = (uint)((c.V1 < c.V0) ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)((c.V1 < (uint)((int)(short)((ushort)(4u))))?1:0);
                        }
                        else
                        {
                            c.V0 = (uint)((c.V1 < (uint)((int)(short)((ushort)(4u))))?1:0);
                            if (c.V0 != 0u)
                            {
                                c.A0 = c.S1 + 16u;
                            }
                            else
                            {
                                // Data registers 12, 13 and 14 are copied to S1+16, +24 and +32.
                                // S1+8 received register 12 earlier, right after Rtpt.
                                c.A0 = c.S1 + 16u;
                                c.V1 = c.S1 + 24u;
                                c.V0 = c.S1 + 32u;
                                uint _v12_27 = ZalriVel.Runtime.Gte.Read(12);
                                a.WriteU32(c.A0 + 0u, _v12_27);
                                uint _v13_28 = ZalriVel.Runtime.Gte.Read(13);
                                a.WriteU32(c.V1 + 0u, _v13_28);
                                uint _v14_29 = ZalriVel.Runtime.Gte.Read(14);
                                a.WriteU32(c.V0 + 0u, _v14_29);
                                // A1 becomes the 24-bit mask 0x00FFFFFF (255<<16 | 65535) and A2
                                // becomes the top-byte mask 0xFF000000.
                                c.A1 = (uint)((int)(short)((ushort)(255u)) << 16);
                                c.A1 = c.A1 | 65535u;
                                c.V0 = 528482304u;
                                c.A2 = 4278190080u;
                                // The list head for this depth is the word at (table pointer at
                                // base+156) + z*4; for example, z = 10 selects table+40.
                                c.A0 = a.ReadU32(c.SP + 56u);
                                c.V0 = a.ReadU32(c.V0 + 156u);
                                c.V1 = a.ReadU32(c.S1 + 0u);
                                c.A0 = (uint)(c.A0) << ((int)(2u) & 31);
                                c.A0 = c.A0 + c.V0;
                                c.V0 = a.ReadU32(c.A0 + 0u);
                                // The packet is pushed onto the front of that list. Its first word
                                // keeps its top byte and takes the head's low 24 bits as its link;
                                // then the head keeps its top byte and takes S1's low 24 bits. The
                                // packet must be written first, or the old link would be
                                // overwritten before it is copied.
                                c.V1 = c.V1 & c.A2;
                                c.V0 = c.V0 & c.A1;
                                c.V1 = c.V1 | c.V0;
                                a.WriteU32(c.S1 + 0u, c.V1);
                                c.V0 = a.ReadU32(c.A0 + 0u);
                                c.A1 = c.S1 & c.A1;
                                c.V0 = c.V0 & c.A2;
                                c.V0 = c.V0 | c.A1;
                                a.WriteU32(c.A0 + 0u, c.V0);
                            }
                        }
                    }
                    // Both record pointers move by the 120-byte record size. S3 advances when
                    // another record follows, and once more after the last one.
                    c.S0 = c.S0 + (uint)(int)(short)((ushort)(120u));
                    c.S4 = c.S4 - 1u;
                    // The loop ends once the signed count reaches zero, having visited exactly the
                    // number of records given in the header.
                    if ((int)c.S4 <= (int)(int)(short)((ushort)(0u)))
                    {
                        break;
                    }
                    c.S3 = c.S3 + (uint)(int)(short)((ushort)(120u));
                }
                c.S3 = c.S3 + (uint)(int)(short)((ushort)(120u));
            }
            // Restores RA, FP and S0–S7 from the slots written at entry, then pops the 104 bytes.
            c.RA = a.ReadU32(c.SP + 100u);
            c.FP = a.ReadU32(c.SP + 96u);
            c.S7 = a.ReadU32(c.SP + 92u);
            c.S6 = a.ReadU32(c.SP + 88u);
            c.S5 = a.ReadU32(c.SP + 84u);
            c.S4 = a.ReadU32(c.SP + 80u);
            c.S3 = a.ReadU32(c.SP + 76u);
            c.S2 = a.ReadU32(c.SP + 72u);
            c.S1 = a.ReadU32(c.SP + 68u);
            c.S0 = a.ReadU32(c.SP + 64u);
            c.SP = c.SP + (uint)(int)(short)((ushort)(104u));
        }

        /// <summary>
        /// Runs one record's body from the counter check through loading the fourth vertex. It
        /// expects S0–S7, FP and the 104-byte frame to be set up as func_80013008_pd has them
        /// inside its loop. A zero counter goes straight to func_80013344; otherwise it ends by
        /// passing control on through Dispatcher.Call with a fixed target, leaving GTE data
        /// registers 0 and 1 loaded with the fourth vertex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013064_pd(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 4u)));
            if (c.V1 == 0u)
            {
                c.A1 = c.S0;
                // Tail call: after the advance, nothing else in this method runs for this record.
                func_80013344(c, m);
                return;
            }
            c.A1 = c.S0;
            c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 2u)));
            { long __t = ((long)(int)c.V1*(long)(int)c.V0); c.LO = (uint)__t; c.HI = (uint)(__t >> 32); }
            // S1 is found as in the loop above: S3 + 40*(n+1) with n from base+4.
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = (uint)(c.V1) << ((int)(2u) & 31);
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)(c.V0) << ((int)(3u) & 31);
            c.V0 = c.V0 + (uint)(int)(short)((ushort)(40u));
            c.S1 = c.S3 + c.V0;
            c.T0 = c.LO;
            c.V0 = (uint)(((int)c.T0) >> ((int)(8u) & 31));
            a.WriteU8(c.S1 + (uint)(int)(short)((ushort)(4u)), (byte)c.V0);
            a.WriteU8(c.S1 + (uint)(int)(short)((ushort)(5u)), (byte)c.V0);
            a.WriteU8(c.S1 + (uint)(int)(short)((ushort)(6u)), (byte)c.V0);
            c.A2 = a.ReadU32(c.S5 + 52u);
            c.A0 = a.ReadU32(c.S7 + 8u);
            c.V0 = a.ReadU16(c.S0 - 4u);
            c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
            // The record pointer goes to FP+56 before the counter is decremented, so A3 can be
            // reloaded from there after func_800A4E3C.
            a.WriteU32(c.FP + 56u, c.S0);
            c.V0 = c.V0 - 1u;
            { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.S0 - 4u, __v); }
            c.V0 = c.V1;
            c.V1 = (uint)(c.V1) << ((int)(2u) & 31);
            c.V0 = (uint)(c.V0) << ((int)(2u) & 31);
            c.V0 = c.V0 + c.S2;
            c.V1 = c.V1 + c.S2;
            c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.V0 + (uint)(int)(short)((ushort)(2u)))));
            c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V1 + (uint)(int)(short)((ushort)(0u)))));
            // Each extent is halved with sign by the shift pair before being negated for the
            // opposite corners.
            c.V0 = (uint)(c.V0) << ((int)(16u) & 31);
            c.V0 = (uint)(((int)c.V0) >> ((int)(17u) & 31));
            c.V0 = 0u - c.V0;
            c.V1 = (uint)(c.V1) << ((int)(16u) & 31);
            c.V1 = (uint)(((int)c.V1) >> ((int)(17u) & 31));
            { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(52u)), __v); }
            c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
            c.V1 = 0u - c.V1;
            a.WriteU32(c.SP + 48u, c.V1);
            c.V0 = (uint)(c.V0) << ((int)(2u) & 31);
            c.V0 = c.V0 + c.S2;
            c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V0 + (uint)(int)(short)((ushort)(0u)))));
            c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
            c.V1 = (uint)(c.V1) << ((int)(16u) & 31);
            c.V0 = (uint)(c.V0) << ((int)(2u) & 31);
            c.V0 = c.V0 + c.S2;
            c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.V0 + (uint)(int)(short)((ushort)(2u)))));
            c.V1 = (uint)(((int)c.V1) >> ((int)(17u) & 31));
            a.WriteU32(c.SP + 40u, c.V1);
            c.V0 = (uint)(c.V0) << ((int)(16u) & 31);
            c.V0 = (uint)(((int)c.V0) >> ((int)(17u) & 31));
            c.V0 = 0u - c.V0;
            { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(44u)), __v); }
            c.A3 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
            c.A0 = c.A0 + (uint)(int)(short)((ushort)(160u));
            c.V0 = c.A3;
            c.A3 = (uint)(c.A3) << ((int)(2u) & 31);
            c.V0 = (uint)(c.V0) << ((int)(2u) & 31);
            c.V0 = c.V0 + c.S2;
            c.A3 = c.A3 + c.S2;
            c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V0 + (uint)(int)(short)((ushort)(2u)))));
            c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.A3 + (uint)(int)(short)((ushort)(0u)))));
            c.V1 = (uint)(c.V1) << ((int)(16u) & 31);
            c.V1 = (uint)(((int)c.V1) >> ((int)(17u) & 31));
            c.V0 = (uint)(c.V0) << ((int)(16u) & 31);
            c.V0 = (uint)(((int)c.V0) >> ((int)(17u) & 31));
            { ushort __v = ((ushort)(c.V1)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(36u)), __v); }
            c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
            c.V0 = 0u - c.V0;
            a.WriteU32(c.SP + 32u, c.V0);
            c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.S0 - 6u)));
            c.V1 = (uint)(c.V1) << ((int)(2u) & 31);
            c.V1 = c.V1 + c.S2;
            c.V0 = (uint)(c.V0) << ((int)(2u) & 31);
            c.V0 = c.V0 + c.S2;
            c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V1 + (uint)(int)(short)((ushort)(0u)))));
            c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.V0 + (uint)(int)(short)((ushort)(2u)))));
            c.V1 = (uint)(c.V1) << ((int)(16u) & 31);
            c.V1 = (uint)(((int)c.V1) >> ((int)(17u) & 31));
            c.V0 = (uint)(c.V0) << ((int)(16u) & 31);
            c.V0 = (uint)(((int)c.V0) >> ((int)(17u) & 31));
            a.WriteU32(c.SP + 24u, c.V1);
            { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(28u)), __v); }
            // Same call sequence and arguments as in func_80013008_pd's loop, including the fixed
            // RA value.
            c.RA = 2147561924u;
            MediEvil_game.func_800A4E3C(c, m);
            c.A2 = a.ReadU32(c.S7 + 8u);
            c.A3 = a.ReadU32(c.FP + 56u);
            c.V1 = a.ReadU32(c.A2 + 124u);
            c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.A3 + 20u)));
            c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V1 + 116u)));
            c.A1 = c.SP + 16u;
            c.V0 = c.V0 - c.V1;
            { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(16u)), __v); }
            c.V1 = a.ReadU32(c.A2 + 124u);
            c.V0 = (uint)(int)(short)((ushort)(a.ReadU16(c.A3 + 24u)));
            c.V1 = (uint)(int)(short)((ushort)(a.ReadU16(c.V1 + 120u)));
            c.A0 = c.A2 + (uint)(int)(short)((ushort)(160u));
            c.V0 = c.V0 - c.V1;
            { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(18u)), __v); }
            c.V1 = a.ReadU32(c.A2 + 124u);
            c.V0 = a.ReadU16(c.A3 + 28u);
            c.A2 = a.ReadU32(c.S5 + 52u);
            c.V1 = a.ReadU16(c.V1 + 124u);
            c.A2 = c.A2 + (uint)(int)(short)((ushort)(20u));
            c.V0 = c.V0 - c.V1;
            { ushort __v = ((ushort)(c.V0)); a.WriteU16(c.SP + (uint)(int)(short)((ushort)(20u)), __v); }
            c.RA = 2147562012u;
            MediEvil_game.func_800A4880(c, m);
            // Control registers 0–7 are filled from the block at base+52, after func_800A4880 has
            // run with that block plus 20.
            c.T0 = a.ReadU32(c.S6 + 0u);
            c.T4 = a.ReadU32(c.T0 + 0u);
            c.T5 = a.ReadU32(c.T0 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147562028u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147562032u);
            c.T4 = a.ReadU32(c.T0 + 8u);
            c.T5 = a.ReadU32(c.T0 + 12u);
            c.T6 = a.ReadU32(c.T0 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147562048u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147562052u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147562056u);
            c.T4 = a.ReadU32(c.T0 + 20u);
            c.T5 = a.ReadU32(c.T0 + 24u);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147562068u);
            c.T6 = a.ReadU32(c.T0 + 28u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147562076u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147562080u);
            // Rtpt runs on the first three vertices, and S1+8 receives data register 12 before the
            // last vertex is loaded.
            c.V0 = c.SP + 24u;
            uint _v0_0 = a.ReadU32(c.V0 + 0u);
            ZalriVel.Runtime.Gte.Write(0, _v0_0);
            uint _v1_1 = a.ReadU32(c.V0 + 4u);
            ZalriVel.Runtime.Gte.Write(1, _v1_1);
            uint _v2_2 = a.ReadU32(c.V0 + 8u);
            ZalriVel.Runtime.Gte.Write(2, _v2_2);
            uint _v3_3 = a.ReadU32(c.V0 + 12u);
            ZalriVel.Runtime.Gte.Write(3, _v3_3);
            uint _v4_4 = a.ReadU32(c.V0 + 16u);
            ZalriVel.Runtime.Gte.Write(4, _v4_4);
            uint _v5_5 = a.ReadU32(c.V0 + 20u);
            ZalriVel.Runtime.Gte.Write(5, _v5_5);
            ZalriVel.Runtime.Gte.Rtpt(12, false);
            c.V0 = c.S1 + 8u;
            uint _v12_9 = ZalriVel.Runtime.Gte.Read(12);
            a.WriteU32(c.V0 + 0u, _v12_9);
            c.V0 = c.SP + 48u;
            uint _v0_12 = a.ReadU32(c.V0 + 0u);
            ZalriVel.Runtime.Gte.Write(0, _v0_12);
            uint _v1_15 = a.ReadU32(c.V0 + 4u);
            ZalriVel.Runtime.Gte.Write(1, _v1_15);
            // Rtps, the depth test and linking are not done in this method; control leaves here
            // with the fourth vertex still in the registers.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147562148u);
        }

        /// <summary>
        /// Finishes a record whose fourth vertex is already in GTE data registers 0 and 1 and whose
        /// packet address is in S1. It transforms that vertex, takes Avsz4's result as the depth,
        /// links the packet when 4 &lt;= depth &lt; limit, and advances. If records remain, it
        /// re-enters through Dispatcher.Call at a fixed target; after the last record it restores
        /// the registers saved in the 104-byte frame and pops it, so SP must still point at that
        /// frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800132A4_pd(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            ZalriVel.Runtime.Gte.Rtps(12, false);
            ZalriVel.Runtime.Gte.Avsz4();
            // The depth is spilled to SP+56 and read back as an unsigned word for both
            // comparisons.
            c.V0 = c.SP + 56u;
            uint _v7_0 = ZalriVel.Runtime.Gte.Read(7);
            a.WriteU32(c.V0 + 0u, _v7_0);
            c.V0 = 528482304u;
            c.V0 = a.ReadU16(c.V0 + 142u);
            c.V1 = a.ReadU32(c.SP + 56u);
            // A depth at or above the halfword limit at base+142, or below 4, skips linking; the
            // packet's bytes at +16..+35 are then left untouched.
            c.V0 = (uint)((c.V1 < c.V0) ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)((c.V1 < (uint)((int)(short)((ushort)(4u))))?1:0);
            }
            else
            {
                c.V0 = (uint)((c.V1 < (uint)((int)(short)((ushort)(4u))))?1:0);
                if (c.V0 != 0u)
                {
                    c.A0 = c.S1 + 16u;
                }
                else
                {
                    // Data registers 12, 13 and 14 are stored 8 bytes apart in the packet.
                    c.A0 = c.S1 + 16u;
                    c.V1 = c.S1 + 24u;
                    c.V0 = c.S1 + 32u;
                    uint _v12_5 = ZalriVel.Runtime.Gte.Read(12);
                    a.WriteU32(c.A0 + 0u, _v12_5);
                    uint _v13_6 = ZalriVel.Runtime.Gte.Read(13);
                    a.WriteU32(c.V1 + 0u, _v13_6);
                    uint _v14_7 = ZalriVel.Runtime.Gte.Read(14);
                    a.WriteU32(c.V0 + 0u, _v14_7);
                    c.A1 = (uint)((int)(short)((ushort)(255u)) << 16);
                    c.A1 = c.A1 | 65535u;
                    c.V0 = 528482304u;
                    c.A2 = 4278190080u;
                    // The depth times 4 indexes the word table at base+156; the packet is spliced
                    // in front of the existing head, with each top byte preserved.
                    c.A0 = a.ReadU32(c.SP + 56u);
                    c.V0 = a.ReadU32(c.V0 + 156u);
                    c.V1 = a.ReadU32(c.S1 + 0u);
                    c.A0 = (uint)(c.A0) << ((int)(2u) & 31);
                    c.A0 = c.A0 + c.V0;
                    c.V0 = a.ReadU32(c.A0 + 0u);
                    c.V1 = c.V1 & c.A2;
                    c.V0 = c.V0 & c.A1;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32(c.S1 + 0u, c.V1);
                    c.V0 = a.ReadU32(c.A0 + 0u);
                    c.A1 = c.S1 & c.A1;
                    c.V0 = c.V0 & c.A2;
                    c.V0 = c.V0 | c.A1;
                    a.WriteU32(c.A0 + 0u, c.V0);
                }
            }
            c.S0 = c.S0 + (uint)(int)(short)((ushort)(120u));
            // The count in S4 is compared as signed; only a positive remainder loops.
            c.S4 = c.S4 - 1u;
            if ((int)c.S4 > (int)(int)(short)((ushort)(0u)))
            {
                c.S3 = c.S3 + (uint)(int)(short)((ushort)(120u));
                // S3 is advanced before the dispatch so the next record's packet offset is
                // computed from the new record.
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147561572u);
                return;
            }
            // This is the last-record path, which unwinds the frame exactly like the end of
            // func_80013008_pd.
            c.S3 = c.S3 + (uint)(int)(short)((ushort)(120u));
            c.RA = a.ReadU32(c.SP + 100u);
            c.FP = a.ReadU32(c.SP + 96u);
            c.S7 = a.ReadU32(c.SP + 92u);
            c.S6 = a.ReadU32(c.SP + 88u);
            c.S5 = a.ReadU32(c.SP + 84u);
            c.S4 = a.ReadU32(c.SP + 80u);
            c.S3 = a.ReadU32(c.SP + 76u);
            c.S2 = a.ReadU32(c.SP + 72u);
            c.S1 = a.ReadU32(c.SP + 68u);
            c.S0 = a.ReadU32(c.SP + 64u);
            c.SP = c.SP + (uint)(int)(short)((ushort)(104u));
        }

        /// <summary>
        /// Advances past a record without touching it: S0 moves by 120 and S4 counts down. With
        /// records left, it advances S3 and dispatches back to the fixed loop target; when the
        /// count reaches zero, it unwinds the shared frame. func_80013064_pd reaches it when a
        /// record's counter is zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013344(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.S0 = c.S0 + (uint)(int)(short)((ushort)(120u));
            c.S4 = c.S4 - 1u;
            // The signed test means a count that drops to zero or below ends the walk.
            if ((int)c.S4 > (int)(int)(short)((ushort)(0u)))
            {
                c.S3 = c.S3 + (uint)(int)(short)((ushort)(120u));
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147561572u);
                return;
            }
            // Restores the ten registers from the 104-byte frame laid out by func_80013008_pd's
            // prologue, then releases it.
            c.S3 = c.S3 + (uint)(int)(short)((ushort)(120u));
            c.RA = a.ReadU32(c.SP + 100u);
            c.FP = a.ReadU32(c.SP + 96u);
            c.S7 = a.ReadU32(c.SP + 92u);
            c.S6 = a.ReadU32(c.SP + 88u);
            c.S5 = a.ReadU32(c.SP + 84u);
            c.S4 = a.ReadU32(c.SP + 80u);
            c.S3 = a.ReadU32(c.SP + 76u);
            c.S2 = a.ReadU32(c.SP + 72u);
            c.S1 = a.ReadU32(c.SP + 68u);
            c.S0 = a.ReadU32(c.SP + 64u);
            c.SP = c.SP + (uint)(int)(short)((ushort)(104u));
        }

    }
}
