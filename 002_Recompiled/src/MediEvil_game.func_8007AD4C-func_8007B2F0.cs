/*
 * Four routines that act on a block whose address sits at offset 144 of a shared record, itself
 * reached through the word at 0x1f800000+164. func_8007AD4C initialises the block. It derives
 * three halfwords from clamped lookups into a halfword table and hands them to func_8007B068,
 * which builds data at shared offset 16. It then has func_8007B100 fill the block's tables, copies
 * shared bytes 16–47 into the block and creates linked handles. func_8007B2F0 applies one of modes
 * 1–4, read from a signed byte at shared offset 92, and sets or clears the same flag bits that
 * func_8007AD4C's tail touches: 0x10 and 0x20000 in shared word 80, bits 0xc in shared byte 52,
 * and bit 0x200 in a word reached through offset 12.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Builds the block's initial state. Order matters: func_8007B068 must write shared offsets
        /// 16–47 before they are copied into the block. func_800A8648's result also feeds the
        /// creation call whose handle lands in the word at [shared+112].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007AD4C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 48;
            c.A0 = 1;
            c.V0 = 0x1f800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            mem.WriteU32(c.SP + 40, c.RA);
            mem.WriteU32(c.SP + 36, c.S3);
            mem.WriteU32(c.SP + 32, c.S2);
            mem.WriteU32(c.SP + 28, c.S1);
            mem.WriteU32(c.SP + 24, c.S0);
            // S1 keeps the block address for the whole routine; being callee-saved, it survives
            // every call below.
            c.S1 = mem.ReadU32(c.V0 + 144);
            c.A1 = c.A0;
            c.RA = 0x8007AD7C;
            func_80046D74(c, m);
            c.A1 = 0;
            c.A0 = 0x1f800000;
            c.A0 = mem.ReadU32(c.A0 + 164);
            // func_800361B4 receives the shared record, 0 and the address of block offset 428; the
            // returned pointer stays in S3 until the final func_8004B30C call.
            c.A2 = c.S1 + 428;
            c.RA = 0x8007AD90;
            func_800361B4(c, m);
            c.S3 = c.V0;
            c.A1 = mem.ReadU16(c.S3 + 16);
            c.V0 = 0x1f800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.A3 = 1;
            // The halfword at offset 16 of that result is stored at block offset 436, then
            // sign-extended by the shift pair (0xFFFF becomes -1) for func_800485EC, along with
            // shared words 36 and 44.
            mem.WriteU16(c.S1 + 436, (ushort)(c.A1 + 0));
            c.A1 = c.A1 << 16;
            c.A0 = mem.ReadU32(c.V0 + 36);
            c.A2 = mem.ReadU32(c.V0 + 44);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.RA = 0x8007ADBC;
            func_800485EC(c, m);
            // Negates the signed halfword at block offset 432 and clamps it to -4096..4096; the
            // value plus 4096 indexes a halfword table at 0x800E529C, so the index spans 0..8192.
            // Example: 0 gives index 4096, byte offset 8192; 5000 becomes -5000, clamps to -4096
            // and reads entry 0.
            c.V0 = (uint)(int)(short)mem.ReadU16(c.S1 + 432);
            c.V1 = (uint)(0 - (int)c.V0);
            c.V0 = 0x800E0000;
            c.A1 = c.V0 + 21148;
            c.V0 = (uint)((int)c.V1 < -4096 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            }

            else
            {
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
                c.V1 = 0xfffff000;
                c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            }

            if (c.V0 != 0)
            {
                c.V0 = c.V1 + 4096;
            }

            else
            {
                // Reached only above 4096: the value becomes 4096, giving index 8192.
                c.V0 = c.V1 + 4096;
                c.V1 = 4096;
                c.V0 = c.V1 + 4096;
            }

            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A1;
            c.V1 = 1024;
            c.V0 = mem.ReadU16(c.V0);
            c.A0 = 0x1f800000;
            c.A0 = mem.ReadU32(c.A0 + 164);
            // Stores 1024 minus the table entry as the halfword at block offset 440.
            c.V1 = (uint)((int)c.V1 - (int)c.V0);
            mem.WriteU16(c.S1 + 440, (ushort)c.V1);
            // V1 keeps the table base because A1 is reused by the next comparison.
            c.V1 = c.A1;
            c.V0 = mem.ReadU32(c.A0 + 12);
            c.A0 = (uint)(int)(short)mem.ReadU16(c.S1 + 428);
            // Byte 17 of the record at [shared+12], times 16, becomes block halfword 442. Example:
            // 5 gives 80.
            c.V0 = mem.ReadU8(c.V0 + 17);
            // Second lookup in the same table, on block halfword 428 without negation: -4096 or
            // below gives byte offset 0, 4096 or above gives 16384, anything between gives
            // (value+4096)*2. Example: -1024 gives 6144. The result is stored as 1024 minus the
            // entry at block offset 444.
            c.A1 = (uint)((int)c.A0 < -4095 ? 1 : 0); 
            c.V0 = c.V0 << 4;
            if (c.A1 != 0)
            {
                mem.WriteU16(c.S1 + 442, (ushort)c.V0);
            }

            else
            {
                mem.WriteU16(c.S1 + 442, (ushort)c.V0);
                c.V0 = (uint)((int)c.A0 < 4096 ? 1 : 0);
                if (c.V0 == 0)
                {
                    goto L_8007AEDC;
                }

                if (c.A1 != 0)
                {
                    c.V0 = c.A0 + 4096;
                }

                else
                {
                    c.V0 = c.A0 + 4096;
                    c.V0 = c.V0 << 1;
                    goto L_8007AEE0;
                }
            }

            // Reached only when the value is -4096 or lower.
            c.V0 = 0;
            goto L_8007AEE0;
        L_8007AEDC:
            c.V0 = 16384;
        L_8007AEE0:

            c.V1 = c.V1 + c.V0;
            c.V0 = 1024;
            c.V1 = mem.ReadU16(c.V1);
            // Reading the word at 440 picks up halfwords 440 and 442; with 444 copied after them,
            // SP+16 holds the three halfwords in order, the buffer func_8007B068 reads through A0.
            c.A0 = mem.ReadU32(c.S1 + 440);
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            mem.WriteU16(c.S1 + 444, (ushort)c.V0);
            mem.WriteU32(c.SP + 16, c.A0);
            c.V0 = mem.ReadU16(c.S1 + 444);
            c.A0 = c.SP + 16;
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            c.RA = 0x8007AE88;
            func_8007B068(c, m);
            c.RA = 0x8007AE90;
            func_8007B100(c, m);
            c.V1 = 0x1f800000;
            c.V1 = mem.ReadU32(c.V1 + 164);
            // 890 at block offset 448 is the value mode 1 of func_8007B2F0 compares against before
            // re-running func_8007BEAC and func_8007BBD4; the tail below may reset it to 0.
            c.V0 = 0x37a;
            mem.WriteU32(c.S1 + 448, c.V0);
            // Byte 6 of [shared+12] selects an 8-byte entry of the array at [[shared+8]+176]; its
            // first halfword goes to func_800A8648, whose result is kept in S0. Example: byte 3
            // reads offset 24.
            c.V0 = mem.ReadU32(c.V1 + 12);
            c.V1 = mem.ReadU32(c.V1 + 8);
            c.V0 = mem.ReadU8(c.V0 + 6);
            c.V1 = mem.ReadU32(c.V1 + 176);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A0 = mem.ReadU16(c.V0);
            c.RA = 0x8007AEC4;
            func_800A8648(c, m);
            c.T0 = 0x1f800000;
            c.T0 = mem.ReadU32(c.T0 + 164);
            c.V1 = mem.ReadU32(c.T0 + 16);
            // Copies shared bytes 16–47 into block offsets 0–31: four words, the halfword at 32
            // into 16, then three words; shared bytes 34–35 are not copied.
            mem.WriteU32(c.S1, c.V1);
            c.V1 = mem.ReadU32(c.T0 + 20);
            mem.WriteU32(c.S1 + 4, c.V1);
            c.V1 = mem.ReadU32(c.T0 + 24);
            mem.WriteU32(c.S1 + 8, c.V1);
            c.V1 = mem.ReadU32(c.T0 + 28);
            c.S0 = c.V0 + 0;
            mem.WriteU32(c.S1 + 12, c.V1);
            c.V0 = mem.ReadU16(c.T0 + 32);
            c.A0 = c.S0 + 0;
            mem.WriteU16(c.S1 + 16, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.T0 + 36);
            c.A1 = c.S1 + 0;
            mem.WriteU32(c.S1 + 20, c.V0);
            c.V0 = mem.ReadU32(c.T0 + 40);
            c.A2 = 0xa0;
            mem.WriteU32(c.S1 + 24, c.V0);
            c.V0 = mem.ReadU32(c.T0 + 44);
            mem.WriteU32(c.S1 + 28, c.V0);
            // S2 holds the address at [shared+112]; its words 0 and 4 receive the handles returned
            // by func_800A8DC0 (given S0, the block, 0xa0 and 0) and func_8009F530.
            c.S2 = mem.ReadU32(c.T0 + 112);
            c.A3 = 0;
            c.RA = 0x8007AF3C;
            func_800A8DC0(c, m);
            c.A0 = c.V0;
            c.A1 = mem.ReadU32(c.GP + 1504);
            c.A2 = 0;
            mem.WriteU32(c.S2 + 0, c.A0);
            c.RA = 0x8007AF50;
            func_8009F530(c, m);
            c.A0 = c.S0;
            mem.WriteU32(c.S2 + 4, c.V0);
            c.RA = 0x8007AF5C;
            func_80038610(c, m);
            c.A0 = mem.ReadU32(c.S2 + 4);
            c.RA = 0x8007AF68;
            func_8003BAF0(c, m);
            c.A0 = c.S3 + 0;
            c.RA = 0x8007AF70;
            func_8004B30C(c, m);
            c.A0 = mem.ReadU32(c.S2 + 4);
            // Raises bytes 16, 17 and 18 of the record at [S2+4] by 80 each, saturating at 255.
            // Example: 100 becomes 180; 200 becomes 255 instead of wrapping to 24.
            c.V0 = mem.ReadU8(c.A0 + 16);
            c.V1 = (uint)((int)c.V0 + 80);
            c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 255;
            }

            mem.WriteU8(c.A0 + 16, (byte)c.V1);
            c.A0 = mem.ReadU32(c.S2 + 4);
            c.V0 = mem.ReadU8(c.A0 + 17);
            c.V1 = (uint)((int)c.V0 + 80);
            c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 255;
            }

            mem.WriteU8(c.A0 + 17, (byte)c.V1);
            c.A0 = mem.ReadU32(c.S2 + 4);
            c.V0 = mem.ReadU8(c.A0 + 18);
            c.V1 = (uint)((int)c.V0 + 80);
            c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V1 = 255;
            }

            mem.WriteU8(c.A0 + 18, (byte)c.V1);
            c.V0 = 0x1f800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 12);
            c.V0 = mem.ReadU32(c.V0 + 40);
            // Bit 0x200 of the word at offset 40 of [shared+12] gates the tail; mode 2 of
            // func_8007B2F0 sets it and mode 1 clears it.
            c.V0 = c.V0 & 0x200;
            if (c.V0 == 0)
            {
                c.A0 = 4;
            }

            else
            {
                // With the bit set: calls func_80046D74(4, 1), clears block offset 448 so mode 1
                // will see a change, runs func_8007BEAC and func_8007BBD4(8), sets bit 0x10 of
                // shared word 80 and clears bits 0xc of shared byte 52, the reverse of what mode 1
                // applies.
                c.A0 = 4;
                c.A1 = 1;
                c.RA = 0x8007B018;
                func_80046D74(c, m);
                mem.WriteU32(c.S1 + 448, 0);
                c.RA = 0x8007B020;
                func_8007BEAC(c, m);
                c.A0 = 8;
                c.RA = 0x8007B028;
                func_8007BBD4(c, m);
                c.V0 = 0x1f800000;
                c.V0 = mem.ReadU32(c.V0 + 164);
                c.V1 = mem.ReadU32(c.V0 + 80);
                c.A0 = mem.ReadU8(c.V0 + 52);
                c.V1 = c.V1 | 0x10;
                c.A0 = c.A0 & 0xf3;
                mem.WriteU32(c.V0 + 80, c.V1);
                mem.WriteU8(c.V0 + 52, (byte)c.A0);
            }

            c.RA = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 48;
            return;
        }

        /// <summary>
        /// A0 points at three halfwords. The middle one is removed and used to build a matrix;
        /// func_800A7A3C then func_800A4CFC are each called with shared+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007B068(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A1 = 0x1f800000;
            c.A1 = mem.ReadU32(c.A1 + 164);
            c.SP = c.SP - 56;
            mem.WriteU32(c.SP + 52, c.RA);
            mem.WriteU32(c.SP + 48, c.S0);
            // The middle halfword is saved in S0 and zeroed in the caller's buffer, so
            // func_800A7A3C sees only the first and third values.
            c.S0 = mem.ReadU16(c.A0 + 2);
            mem.WriteU16(c.A0 + 2, (ushort)0);
            c.A1 = c.A1 + 16;
            c.At = 0x1f800000;
            // shared+16 is also parked at 0x1f800000+56 and reloaded for the second call, since A1
            // does not survive func_800A7A3C.
            mem.WriteU32(c.At + 56, c.A1);
            // Only the low 12 bits index the 4-byte entries at 0x800E11E0. Example: 0x1400 masks
            // to 0x400, byte offset 0x1000.
            c.S0 = c.S0 & 0xfff;
            c.RA = 0x8007B098;
            func_800A7A3C(c, m);
            c.A1 = c.SP + 16;
            c.V0 = 0x800E0000;
            c.V0 = c.V0 + 4576;
            c.S0 = c.S0 << 2;
            c.A0 = 0x1f800000;
            c.A0 = mem.ReadU32(c.A0 + 56);
            c.S0 = c.S0 + c.V0;
            // Zeroes 18 bytes, then fills a 3x3 halfword matrix: the entry's second halfword at
            // [0][0] and [2][2], its first at [0][2], the negated first at [2][0], 0x1000 at
            // [1][1], zeros elsewhere.
            mem.WriteU32(c.SP + 16, 0);
            mem.WriteU32(c.SP + 20, 0);
            mem.WriteU32(c.SP + 24, 0);
            mem.WriteU32(c.SP + 28, 0);
            mem.WriteU16(c.SP + 32, (ushort)0);
            c.V1 = (uint)(int)(short)mem.ReadU16(c.S0);
            c.A2 = (uint)(int)(short)mem.ReadU16(c.S0 + 2);
            c.V0 = 0x1000;
            mem.WriteU16(c.SP + 24, (ushort)c.V0);
            c.V0 = (uint)(0 - (int)c.V1);
            mem.WriteU16(c.SP + 16, (ushort)c.A2);
            mem.WriteU16(c.SP + 28, (ushort)c.V0);
            mem.WriteU16(c.SP + 20, (ushort)c.V1);
            mem.WriteU16(c.SP + 32, (ushort)c.A2);
            c.RA = 0x8007B0F0;
            // The stack matrix exists only for the duration of this call.
            func_800A4CFC(c, m);
            c.RA = mem.ReadU32(c.SP + 52);
            c.S0 = mem.ReadU32(c.SP + 48);
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Fills two tables for the block at [shared+144]: twelve 8-byte slots from static data,
        /// then nine 36-byte records in memory returned by func_80072CFC(7, 9), whose address is
        /// kept at block offset 424.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007B100(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 32;
            c.T1 = 0;
            c.V0 = 0x800E0000;
            c.V0 = c.V0 - 9248;
            c.V1 = 0x1f800000;
            c.V1 = mem.ReadU32(c.V1 + 164);
            // A0 and A1 walk the same 8-byte entries at 0x800DDBE0: A0 reads the word at +0, A1
            // the halfword at +4.
            c.A1 = c.V0 + 4;
            mem.WriteU32(c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S1 = mem.ReadU32(c.V1 + 144);
            c.A0 = c.V0 + 0;
            c.V1 = c.S1 + 0;
        L_8007B13C:
            Interrupts.Poll(c, m);

            c.V0 = mem.ReadU32(c.A0);
            c.A0 = c.A0 + 8;
            c.T1 = c.T1 + 1;
            // Pass i writes block offsets 40+8i and 44+8i, covering 40 through 133 over 12 passes.
            mem.WriteU32(c.V1 + 40, c.V0);
            c.V0 = mem.ReadU16(c.A1);
            c.A1 = c.A1 + 8;
            mem.WriteU16(c.V1 + 44, (ushort)c.V0);
            c.V0 = (uint)((int)c.T1 < 12 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V1 = c.V1 + 8;
                goto L_8007B13C;
            }

            c.V1 = c.V1 + 8;
            c.A0 = 9;
            c.RA = 0x8007B164;
            func_8007BBD4(c, m);
            c.V0 = 0x1f800000;
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 12);
            // Byte 6 of [shared+12] picks the source list: 0, 2 and 3 select 0x800DDBBC, while 1
            // and 4–255 select 0x800DDB98.
            c.V1 = mem.ReadU8(c.V0 + 6);
            if (c.V1 == 0)
            {
                c.V0 = 0x800E0000;
            }

            else
            {
                c.V0 = 0x800E0000;
                if ((int)c.V1 < 0)
                {
                    c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                    goto L_8007B1D4;
                }

                c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    goto L_8007B1D4;
                }

                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 0x800E0000;
                    goto L_8007B1D8;
                }

                c.V0 = 0x800E0000;
                c.V0 = 0x800E0000;
            }

            c.S0 = c.V0 - 9284;
            goto L_8007B1DC;
        L_8007B1D4:

            c.V0 = 0x800E0000;
        L_8007B1D8:
            c.S0 = c.V0 - 9320;
        L_8007B1DC:

            c.A0 = 7;
            c.A1 = 9;
            c.RA = 0x8007B1C0;
            func_80072CFC(c, m);
            mem.WriteU32(c.S1 + 424, c.V0);
            c.T1 = 0;
            c.T0 = c.T1 + 0;
            c.T2 = c.V0 + 0;
            c.V0 = 0x800E0000;
            // T4 is a byte table at 0x800DDC80; T0 steps by 4 so record i uses bytes 4i..4i+3,
            // while T3 steps through the 4-byte entries of the selected list.
            c.T4 = c.V0 - 9088;
            c.T5 = 0x80;
            c.A3 = c.T2 + 35;
            c.T3 = c.S0 + 0;
        L_8007B220:
            Interrupts.Poll(c, m);

            // Each list entry indexes the pointer array at [GP+1984]; the pointed-to source
            // supplies halfwords 6 and 10 and bytes 4, 5, 8, 9 and 12–15.
            c.V1 = mem.ReadU32(c.T3);
            c.V0 = mem.ReadU32(c.GP + 1984);
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.T0 + c.T4;
            c.V0 = mem.ReadU8(c.V0);
            c.V1 = mem.ReadU32(c.V1);
            c.A2 = c.T0 + 1;
            // In record i at T2 (A3 is T2+35), halfwords 0, 2, 4, 6 take table bytes 4i, 4i+1,
            // 4i+3, 4i+2 and halfwords 8–14 take those numbers themselves, third and fourth
            // swapped in both. Example: record 2 stores 8, 9, 11, 10.
            mem.WriteU16(c.T2, (ushort)c.V0);
            c.V0 = c.A2 + c.T4;
            c.V0 = mem.ReadU8(c.V0);
            c.A1 = c.T0 + 3;
            mem.WriteU16(c.A3 - 33, (ushort)c.V0);
            c.V0 = c.A1 + c.T4;
            c.V0 = mem.ReadU8(c.V0);
            c.A0 = c.T0 + 2;
            mem.WriteU16(c.A3 - 31, (ushort)c.V0);
            c.V0 = c.A0 + c.T4;
            c.V0 = mem.ReadU8(c.V0);
            mem.WriteU16(c.A3 - 27, (ushort)c.T0);
            mem.WriteU16(c.A3 - 25, (ushort)c.A2);
            mem.WriteU16(c.A3 - 23, (ushort)c.A1);
            mem.WriteU16(c.A3 - 21, (ushort)c.A0);
            mem.WriteU16(c.A3 - 29, (ushort)c.V0);
            // Source halfwords 6 and 10 go to record offsets 18 and 22; byte pairs 4–5, 8–9, 14–15
            // and 12–13 go to 16–17, 20–21, 24–25 and 26–27.
            c.V0 = mem.ReadU16(c.V1 + 6);
            mem.WriteU16(c.A3 - 17, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.V1 + 10);
            mem.WriteU16(c.A3 - 13, (ushort)c.V0);
            c.V0 = mem.ReadU8(c.V1 + 4);
            mem.WriteU8(c.A3 - 19, (byte)c.V0);
            c.V0 = mem.ReadU8(c.V1 + 5);
            mem.WriteU8(c.A3 - 18, (byte)c.V0);
            c.V0 = mem.ReadU8(c.V1 + 8);
            mem.WriteU8(c.A3 - 15, (byte)c.V0);
            c.V0 = mem.ReadU8(c.V1 + 9);
            mem.WriteU8(c.A3 - 14, (byte)c.V0);
            c.V0 = mem.ReadU8(c.V1 + 14);
            c.T3 = c.T3 + 4;
            mem.WriteU8(c.A3 - 11, (byte)c.V0);
            c.V0 = mem.ReadU8(c.V1 + 15);
            c.T1 = c.T1 + 1;
            mem.WriteU8(c.A3 - 10, (byte)c.V0);
            c.V0 = mem.ReadU8(c.V1 + 12);
            c.T2 = c.T2 + 36;
            mem.WriteU8(c.A3 - 9, (byte)c.V0);
            c.V0 = mem.ReadU8(c.V1 + 13);
            c.T0 = c.T0 + 4;
            mem.WriteU8(c.A3 - 8, (byte)c.V0);
            // Bytes 32–34 get 0x80 and byte 35 gets 0x3c; nine passes fill 324 bytes.
            c.V0 = 0x3c;
            mem.WriteU8(c.A3 - 3, (byte)c.T5);
            mem.WriteU8(c.A3 - 2, (byte)c.T5);
            mem.WriteU8(c.A3 - 1, (byte)c.T5);
            mem.WriteU8(c.A3 - 0, (byte)c.V0);
            c.V0 = (uint)((int)c.T1 < 9 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A3 = c.A3 + 36;
                goto L_8007B220;
            }

            c.A3 = c.A3 + 36;
            c.RA = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Branches on the signed byte at shared offset 92: 1, 2, 3 and 4 each have a path, and any
        /// other value returns with nothing changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007B2F0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 48;
            c.A1 = 0x1f800000;
            c.A1 = mem.ReadU32(c.A1 + 164);
            c.V0 = 2;
            mem.WriteU32(c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 40, c.S0);
            c.V1 = (uint)(int)(sbyte)mem.ReadU8(c.A1 + 92);
            c.S0 = mem.ReadU32(c.A1 + 144);
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            }

            else
            {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                }

                else
                {
                    c.V0 = 1;
                    if (c.V1 == c.V0)
                    {
                        c.V1 = 890;
                        goto L_8007B30C;
                    }

                    c.V1 = 890;
                    goto L_8007B48C;
                }

                c.V0 = 3;
                if (c.V1 == c.V0)
                {
                    c.V0 = 4;
                    goto L_8007B3EC;
                }

                c.V0 = 4;
                if (c.V1 == c.V0)
                {
                    c.V1 = 131072;
                    goto L_8007B3DC;
                }

                c.V1 = 131072;
                goto L_8007B48C;

            // Mode 1: func_8007BEAC and func_8007BBD4(8) run only when block offset 448 is not
            // already 890, and it is then set to 890, so repeated mode-1 calls run them once.
            L_8007B30C:

                c.V0 = mem.ReadU32(c.S0 + 448);
                if (c.V0 != c.V1)
                {
                    mem.WriteU32(c.S0 + 448, c.V1);
                    c.RA = 0x8007B364;
                    func_8007BEAC(c, m);
                    c.A0 = 8;
                    c.RA = 0x8007B36C;
                    func_8007BBD4(c, m);
                }

                // Sets bits 0xc of shared byte 52, clears bit 0x10 of shared word 80 (mask
                // 0xFFFFFFEF), and clears bit 0x40 of the halfword at offset 10 of the record
                // whose address is the first word at [shared+112].
                c.A0 = 0x1f800000;
                c.A0 = mem.ReadU32(c.A0 + 164);
                c.V0 = mem.ReadU8(c.A0 + 52);
                c.A1 = 4294967279;
                c.V0 = c.V0 | 0xc;
                mem.WriteU8(c.A0 + 52, (byte)c.V0);
                c.V0 = mem.ReadU32(c.A0 + 80);
                c.V1 = 0x1f800000;
                c.V1 = mem.ReadU32(c.V1 + 164);
                c.V0 = c.V0 & c.A1;
                mem.WriteU32(c.A0 + 80, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 112);
                c.A0 = mem.ReadU32(c.V0);
                c.V0 = mem.ReadU16(c.A0 + 10);
                c.V0 = c.V0 & 0xffbf;
                mem.WriteU16(c.A0 + 10, (ushort)c.V0);
                // Recopies shared bytes 16–47 into block offsets 0–31 in func_8007AD4C's layout,
                // sets bit 0x20000 of shared word 80, then clears bit 0x200 (mask 0xFFFFFDFF) at
                // offset 40 of [shared+12].
                c.V0 = mem.ReadU32(c.V1 + 16);
                mem.WriteU32(c.S0, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 20);
                mem.WriteU32(c.S0 + 4, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 24);
                mem.WriteU32(c.S0 + 8, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 28);
                mem.WriteU32(c.S0 + 12, c.V0);
                c.V0 = mem.ReadU16(c.V1 + 32);
                mem.WriteU16(c.S0 + 16, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.V1 + 36);
                mem.WriteU32(c.S0 + 20, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 40);
                mem.WriteU32(c.S0 + 24, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 44);
                c.A0 = 131072;
                mem.WriteU32(c.S0 + 28, c.V0);
                c.V0 = mem.ReadU32(c.V1 + 80);
                c.A1 = mem.ReadU32(c.V1 + 12);
                c.V0 = c.V0 | c.A0;
                mem.WriteU32(c.V1 + 80, c.V0);
                c.V0 = mem.ReadU32(c.A1 + 40);
                c.V1 = 4294966783;
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A1 + 40, c.V0);
                goto L_8007B48C;
            }

            // Mode 2: writes 0x280000 to block offset 32, sets that 0x200 bit, clears bits 0xc of
            // shared byte 52 and clears bit 0x20000 of shared word 80 (mask 0xFFFDFFFF), undoing
            // what modes 1 and 4 set.
            c.V0 = 0x280000;
            mem.WriteU32(c.S0 + 32, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 12);
            c.V0 = mem.ReadU32(c.V1 + 40);
            c.V0 = c.V0 | 0x200;
            mem.WriteU32(c.V1 + 40, c.V0);
            c.V0 = mem.ReadU8(c.A1 + 52);
            c.V0 = c.V0 & 0xf3;
            mem.WriteU8(c.A1 + 52, (byte)c.V0);
            c.A0 = 0x1f800000;
            c.A0 = mem.ReadU32(c.A0 + 164);
            c.V1 = 4294770688;
            c.V0 = mem.ReadU32(c.A0 + 80);
            c.V1 = c.V1 | 0xffff;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 80, c.V0);
            goto L_8007B48C;

        // Mode 3: block words 32 and 36 get 0x4b0000, 448 gets 890, 452 gets -200 and 456 gets 0,
        // before two handles are created by func_800A48D0 from 0x800DDCA4 and 0x800DDCD0.
        L_8007B3EC:
            c.A0 = 0x800E0000;
            c.A0 = c.A0 - 9052;
            c.A1 = c.A1 + 16;
            c.A2 = 0x80;
            c.A3 = 0;
            c.V0 = 0x4b0000;
            mem.WriteU32(c.S0 + 32, c.V0);
            mem.WriteU32(c.S0 + 36, c.V0);
            c.V0 = 0x37a;
            mem.WriteU32(c.S0 + 448, c.V0);
            c.V0 = 4294967096;
            mem.WriteU32(c.S0 + 452, c.V0);
            mem.WriteU32(c.S0 + 456, 0);
            c.RA = 0x8007B4C8;
            func_800A48D0(c, m);
            // Each handle is kept at block offset 460 or 464, the block address is written at
            // offset 56 of the record at [handle+44], and the handle goes to func_8009F530 with
            // [GP+1504] and 0. The first creation gets shared+16 as its second argument, the
            // second gets the block.
            mem.WriteU32(c.S0 + 460, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.A1 = mem.ReadU32(c.GP + 1504);
            mem.WriteU32(c.V0 + 56, c.S0);
            c.A0 = mem.ReadU32(c.S0 + 460);
            c.A2 = 0;
            c.RA = 0x8007B4E4;
            func_8009F530(c, m);
            c.A0 = 0x800E0000;
            c.A0 = c.A0 - 9008;
            c.A1 = c.S0 + 0;
            c.A2 = 0x80;
            c.A3 = 0;
            c.RA = 0x8007B4FC;
            func_800A48D0(c, m);
            mem.WriteU32(c.S0 + 464, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.A1 = mem.ReadU32(c.GP + 1504);
            mem.WriteU32(c.V0 + 56, c.S0);
            c.A0 = mem.ReadU32(c.S0 + 464);
            c.A2 = 0;
            c.RA = 0x8007B518;
            func_8009F530(c, m);
            c.A0 = 0x1f800000;
            c.A0 = mem.ReadU32(c.A0 + 164);
            c.V0 = mem.ReadU32(c.A0 + 80);
            c.A1 = mem.ReadU32(c.GP + 1384);
            c.V0 = c.V0 | 0x10;
            mem.WriteU32(c.A0 + 80, c.V0);
            // Differences between words 36, 40, 44 of the record at [[GP+1384]+1328] and the
            // shared record's words at those offsets are stored at SP+24..32 and squared; only the
            // low 32 bits of each product are summed.
            c.V0 = mem.ReadU32(c.A1 + 1328);
            c.V1 = mem.ReadU32(c.A0 + 36);
            c.V0 = mem.ReadU32(c.V0 + 36);
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            {
                long product = (long)((int)c.V0) * (long)((int)c.V0); c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }

            mem.WriteU32(c.SP + 24, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 1328);
            c.V1 = mem.ReadU32(c.A0 + 40);
            c.V0 = mem.ReadU32(c.V0 + 40);
            c.A3 = c.LO;
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            {
                long product = (long)((int)c.V0) * (long)((int)c.V0); c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }

            mem.WriteU32(c.SP + 28, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 1328);
            c.V1 = mem.ReadU32(c.A0 + 44);
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.A2 = c.LO;
            c.V0 = (uint)((int)c.V0 - (int)c.V1);
            {
                long product = (long)((int)c.V0) * (long)((int)c.V0); c.LO = (uint)product; c.HI = (uint)(product >> 32);
            }

            mem.WriteU32(c.SP + 32, c.V0);
            c.V1 = c.A3 + c.A2;
            c.V0 = 0x8cc3;
            c.T1 = c.LO;
            c.V1 = c.V1 + c.T1;
            // The near path runs when the sum is at most 0x8cc3 (36035). Example: differences 100,
            // 50, 100 give 22500 and run it; 190 alone gives 36100 and skips it.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.A0 = 49;
            }

            else
            {
                c.A0 = 49;
                // Zeroes the middle difference, passes the vector to func_800A4B9C as both input
                // and output, then calls func_8003C74C on that record with the first and third
                // results doubled, 0, and stack arguments 1 and 0.
                c.A0 = c.SP + 24;
                c.A1 = c.A0 + 0;
                mem.WriteU32(c.SP + 28, 0);
                c.RA = 0x8007B5BC;
                func_800A4B9C(c, m);
                c.A1 = mem.ReadU32(c.SP + 24);
                c.A3 = mem.ReadU32(c.SP + 32);
                c.V0 = 1;
                mem.WriteU32(c.SP + 16, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1384);
                c.A2 = 0;
                mem.WriteU32(c.SP + 20, 0);
                c.A1 = c.A1 << 1;
                c.A0 = mem.ReadU32(c.V0 + 1328);
                c.A3 = c.A3 << 1;
                c.RA = 0x8007B5E8;
                func_8003C74C(c, m);
                c.A0 = 49;
            }

            // Both paths call func_80066E28(49, 0, 0, 0) with a zero stack argument and store 7 in
            // the shared halfword at 98.
            c.A1 = 0;
            c.A2 = c.A1 + 0;
            c.A3 = c.A1 + 0;
            mem.WriteU32(c.SP + 16, 0);
            c.RA = 0x8007B600;
            func_80066E28(c, m);
            c.V1 = 0x1f800000;
            c.V1 = mem.ReadU32(c.V1 + 164);
            c.V0 = 7;
            mem.WriteU16(c.V1 + 98, (ushort)c.V0);
            goto L_8007B48C;

        // Mode 4: clears block word 36 and sets bit 0x20000, carried in V1 from the branch, in
        // shared word 80.
        L_8007B3DC:
            mem.WriteU32(c.S0 + 36, 0);
            c.V0 = mem.ReadU32(c.A1 + 80);
            c.V0 = c.V0 | c.V1;
            mem.WriteU32(c.A1 + 80, c.V0);

        // Common exit for every mode: restores S0 and RA and releases the 48-byte frame.
        L_8007B48C:

            c.RA = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP = c.SP + 48;
            return;
        }
    }
}
