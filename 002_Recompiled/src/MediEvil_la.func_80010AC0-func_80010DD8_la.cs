/*
 * Updates and sets up records in memory through the CpuContext registers: arguments and results
 * pass in A0–A3 and V0, and callee-saved values are kept on the SP stack. func_80010AC0 and
 * func_80010C30 walk the same singly linked list. Its head word is at A0+20, each next word is at
 * node+0, and a zero ends the list; each node holds a count at +8 and 16-byte records from +12
 * that each point at a target. func_80010AC0 advances a 12-bit phase per record and writes derived
 * halfwords to target+2 and target+6, while func_80010C30 writes each record's base halfword to
 * target+2. func_80010C78_la fills a set of records reached through the word at 528482304+164,
 * calls other routines, and reads the same table at 2148401152+4576 that func_80010AC0 uses.
 * func_80010DD8_la runs the tail of func_80010C78_la and depends on the registers and the 40-byte
 * frame that function has set up.
 */
namespace Recompiled
{
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Auto-converted from MIPS: merged overlays
    /// </summary>
    public static partial class MediEvil_la
    {
        /// <summary>
        /// Inputs: A0 is the owner, whose word at +20 heads the node list; A1 scales each record's
        /// word at +4; A2 is added to the second table index; A3 selects and scales the first-table
        /// path. Nodes whose flag halfword lacks bit 15 are skipped, but the walk still follows
        /// their next pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010AC0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // A1 and A2 are copied out because A1 is reused for colour packing and A2 for target
            // pointers inside the record loop.
            c.T5 = c.A1;
            c.T6 = c.A2;
            c.T2 = mem.ReadU32(c.A0 + 20);
            c.V0 = 2148401152; // lui
            // T4 is the base of a table with 4-byte entries, of which only the low halfword is
            // read, so an index i reads the halfword at T4 + i*4.
            c.T4 = c.V0 + 4576; // addiu

        L_80010AE0:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.T2 + 4);
            // The node's word at +4 points at a halfword whose bit 15 (32768) gates all record
            // processing for this node.
            c.V0 = mem.ReadU16(c.V0 + 0);
            // nop
            c.V0 = c.V0 & 32768;
            if (c.V0 != 0)
            {
                c.T3 = mem.ReadU32(c.T2 + 8);
                // A count of zero or less processes no records, but control still reaches the
                // next-pointer step below.
                if ((int)(c.T3) <= 0)
                {
                    c.T1 = c.T2 + 12; // addiu
                }
                else
                {
                    c.T1 = c.T2 + 12; // addiu
                    // T1 points at record+0 (the target pointer) and T0 at record+10, so T0-6 is
                    // record+4, T0-2 is record+8, T0+0 is the base halfword, T0+2 is the phase and
                    // T0+4 is the step.
                    c.T0 = c.T2 + 22; // addiu
                    L_80010B30:
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.T0 + 2);
                    c.V1 = mem.ReadU16(c.T0 + 4);
                    // nop
                    c.V0 = c.V0 + c.V1;
                    // The phase wraps to 12 bits: a phase of 4000 plus a step of 200 gives 4200 &
                    // 4095 = 104, which is stored back before use.
                    c.V1 = c.V0 & 4095;
                    // With A3 zero, the table value is added unscaled; otherwise it is multiplied
                    // by A3 and then shifted right by 12.
                    if (c.A3 == 0)
                    {
                        {
                            mem.WriteU16(c.T0 + 2, (ushort)c.V1);
                            c.V0 = mem.ReadU32(c.T0 - 6);
                            // Only the low 32 bits of this signed product are used: LO is shifted
                            // right logically by 16 below, so A1 works as a 16.16 fixed-point
                            // factor on record+4.
                            var result = (long)(int)c.T5 * (long)(int)c.V0;
                            c.LO = (uint)result;
                            c.HI = (uint)(result >> 32);
                            c.A0 = mem.ReadU32(c.T1);
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.T4;
                            c.V0 = mem.ReadU16(c.V0 + 0);
                            c.V1 = mem.ReadU16(c.T0 + 0);
                            // nop
                            c.V0 = c.V0 << 16;
                            // Shifting left 16 and then arithmetically right 22 sign-extends the
                            // halfword and divides it by 64, rounding down; 0x8000 becomes -32768
                            // >> 6 = -512.
                            c.V0 = (uint)((int)c.V0 >> 22);
                            c.V1 = c.V1 + c.V0;
                            c.T7 = c.LO;
                            c.V0 = c.T7 >> 16;
                            c.V1 = c.V1 + c.V0;
                            // The target halfword at +2 becomes base + table term + (A1*record+4
                            // >> 16), truncated to 16 bits.
                            mem.WriteU16(c.A0 + 2, (ushort)c.V1);
                        }
                    }
                    else
                    {
                        mem.WriteU16(c.T0 + 2, (ushort)c.V1);
                        c.V0 = c.V1 << 2;
                        c.V0 = c.V0 + c.T4;
                        c.V0 = mem.ReadU16(c.V0 + 0);
                        // nop
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 22);
                        // Example: a table term of 256 with A3 = 2048 gives 524288 >> 12 = 128.
                        var result = (long)(int)c.V0 * (long)(int)c.A3;
                        c.LO = (uint)result;
                        c.HI = (uint)(result >> 32);
                        c.V1 = c.LO;
                        c.V0 = mem.ReadU32(c.T0 - 6);
                        var product = (long)(int)c.T5 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = mem.ReadU16(c.T0 + 0);
                        c.V1 = (uint)((int)c.V1 >> 12);
                        c.V0 = c.V0 + c.V1;
                        c.A0 = c.LO;
                        c.V1 = c.A0 >> 16;
                        c.A0 = mem.ReadU32(c.T1);
                        c.V0 = c.V0 + c.V1;
                        mem.WriteU16(c.A0 + 2, (ushort)c.V0);
                    }
                    // The count is decremented before the test at the end, so the body runs
                    // exactly count times for a positive count.
                    c.T3 = c.T3 - 1;
                    // The second index is the sign-extended record+8 halfword plus A2 plus the
                    // sign-extended base halfword, masked to 12 bits.
                    c.V0 = (uint)(short)mem.ReadU16(c.T0 - 2);
                    c.V1 = (uint)(short)mem.ReadU16(c.T0 + 0);
                    c.T0 = c.T0 + 16; // addiu
                    c.A2 = mem.ReadU32(c.T1 + 0);
                    c.V0 = c.V0 + c.T6;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 & 4095;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T4;
                    c.V1 = mem.ReadU16(c.V0 + 0);
                    c.T1 = c.T1 + 16; // addiu
                    c.V1 = c.V1 << 16;
                    // The left 16 and arithmetic right 23 shifts give the sign-extended table
                    // halfword divided by 128.
                    c.V1 = (uint)((int)c.V1 >> 23);
                    c.A1 = c.V1 + 128;
                    c.V1 = c.V1 + 149;
                    // Packing example: for v = 0, (v+128)&248 = 128 gives 0x8000 and 0x80, and
                    // v+149 = 149 gives (149&224)<<3 = 1024 and (149&24)>>3 = 2, so 0x8482 is
                    // written.
                    c.A1 = c.A1 & 248;
                    c.A0 = c.A1 << 8;
                    c.V0 = c.V1 & 224;
                    c.V0 = c.V0 << 3;
                    c.A0 = c.A0 | c.V0;
                    c.V1 = c.V1 & 24;
                    c.V1 = (uint)((int)c.V1 >> 3);
                    c.A0 = c.A0 | c.V1;
                    c.A0 = c.A0 | c.A1;
                    if ((int)(c.T3) > 0)
                    {
                        {
                            // The packed halfword goes to target+6 on every iteration; the branch
                            // only chooses whether to loop again.
                            mem.WriteU16(c.A2 + 6, (ushort)c.A0);
                            goto L_80010B30;
                        }
                    }
                    mem.WriteU16(c.A2 + 6, (ushort)c.A0);
                }
            }
            // The next-node word at offset 0 is followed for every node, including skipped ones,
            // until it reads zero.
            c.T2 = mem.ReadU32(c.T2 + 0);
            if (c.T2 != 0)
            {
                {
                    goto L_80010AE0;
                }
            }
        }

        /// <summary>
        /// Walks the same list as func_80010AC0, from the head word at A0+20, but with no flag
        /// check. For each of a node's count records, it copies the base halfword at record+10 into
        /// target+2, which is the field func_80010AC0 offsets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C30(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            c.A2 = mem.ReadU32(c.A0 + 20);

        L_80010C34:
            Interrupts.Poll(c, m);
            c.A1 = mem.ReadU32(c.A2 + 8);
            // nop
            if ((int)(c.A1) <= 0)
            {
                c.A0 = c.A2 + 12; // addiu
            }
            else
            {
                c.A0 = c.A2 + 12; // addiu
                L_80010C5C:
                Interrupts.Poll(c, m);
                c.A1 = c.A1 - 1;
                // V1 is the record's target pointer and V0 its base halfword; A0 moves to the next
                // 16-byte record before the write.
                c.V1 = mem.ReadU32(c.A0 + 0);
                c.V0 = mem.ReadU16(c.A0 + 10);
                c.A0 = c.A0 + 16; // addiu
                if ((int)(c.A1) > 0)
                {
                    {
                        mem.WriteU16(c.V1 + 2, (ushort)c.V0);
                        goto L_80010C5C;
                    }
                }
                mem.WriteU16(c.V1 + 2, (ushort)c.V0);
            }
            // A zero next pointer ends the walk; a count of zero or less only skips that node's
            // records.
            c.A2 = mem.ReadU32(c.A2 + 0);
            // nop
            if (c.A2 != 0)
            {
                {
                    goto L_80010C34;
                }
            }
        }

        /// <summary>
        /// Builds state in the records reached through the word at 528482304+164 (the main record
        /// here). V0 of the first call becomes a remainder modulo 240 and V0 of the second a
        /// remainder modulo 4096. A result from func_8005C4E8 is then matched against a five-word
        /// table, and the matched index selects three signed halfwords to copy. Finally, if the
        /// checks on the record at main+12 pass, a 64-byte entry list is scanned before two further
        /// calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C78_la(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // The 40-byte frame holds S0–S4 and RA at SP+16..36; func_80010DD8_la restores from
            // the same layout.
            c.SP = c.SP - 40;
            mem.WriteU32(c.SP + 24, c.S2);
            c.S2 = 528482304; // lui
            // The main record pointer is read again after each call rather than kept in a
            // register, since called routines may change A0–A3 and V0–V1.
            c.V0 = mem.ReadU32(c.S2 + 164);
            c.A0 = 2148466688; // lui
            mem.WriteU32(c.SP + 28, c.S3);
            // S3 is an array of pointers indexed by the match index stored at S1+0, and each of
            // those points to an array of pointers indexed by S1+4.
            c.S3 = mem.ReadU32(c.A0 - 5768);
            mem.WriteU32(c.SP + 36, c.RA);
            mem.WriteU32(c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            // S1 (main+144) receives the results, S0 (main+8) supplies parameters, and S4 is the
            // record at main+12 plus 48.
            c.V1 = mem.ReadU32(c.V0 + 12);
            c.S1 = mem.ReadU32(c.V0 + 144);
            c.S0 = mem.ReadU32(c.V0 + 8);
            c.S4 = c.V1 + 48; // addiu
            c.RA = 0x80010CB8;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 0x80010CC4;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80010CCC;
            MediEvil_game.func_800A43B8(c, m);
            // Together with the OR below, this makes the multiplier for a signed division by 240:
            // HI plus V0, arithmetic right 7, minus the sign bit gives the quotient truncated
            // toward zero.
            c.V1 = 2290614272;
            c.V1 = c.V1 | 34953;
            {
                var result = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T1 = c.HI;
            c.A0 = c.T1 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 7);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 4;
            c.A0 = mem.ReadU32(c.S2 + 164);
            // Example: for V0 = 500 the quotient is 2, so 500 - 480 = 20 is stored; for -500 it is
            // -2, giving -20.
            c.V0 = c.V0 - c.V1;
            mem.WriteU16(c.A0 + 98, (ushort)c.V0);
            mem.WriteU16(c.S1 + 28, (ushort)0);
            c.V0 = mem.ReadU32(c.S4 + 8);
            // The whole word is tested, but only its low halfword is copied to main+90.
            if (c.V0 != 0)
            {
                {
                    c.V0 = mem.ReadU16(c.S4 + 8);
                    mem.WriteU16(c.A0 + 90, (ushort)c.V0);
                }
            }
            c.RA = 0x80010D2C;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = c.V0;
            c.A0 = mem.ReadU32(c.S2 + 164);
            c.A1 = mem.ReadU32(c.A0 + 140);
            // The signed remainder of V0 by 4096 is rounded toward zero: -5000 adds 4095 to give
            // -905, >> 12 gives -1, and -5000 + 4096 = -904.
            if ((int)(c.V1) >= 0)
            {
                c.V0 = (uint)((int)c.V0 >> 12);
            }
            else
            {
                c.V0 = (uint)((int)c.V0 >> 12);
                c.V0 = c.V1 + 4095; // addiu
                c.V0 = (uint)((int)c.V0 >> 12);
            }
            c.V0 = c.V0 << 12;
            c.V0 = c.V1 - c.V0;
            mem.WriteU16(c.A1 + 78, (ushort)c.V0);
            // The sub-record pointer at main+140 is read again before each write, and its words at
            // +24, +0 and +4 are cleared.
            c.V0 = mem.ReadU32(c.A0 + 140);
            mem.WriteU32(c.V0 + 24, (uint)0);
            c.V0 = mem.ReadU32(c.A0 + 140);
            mem.WriteU32(c.V0, (uint)0);
            c.V0 = mem.ReadU32(c.A0 + 140);
            mem.WriteU32(c.V0 + 4, (uint)0);
            c.A1 = mem.ReadU32(c.A0 + 140);
            // func_80068788 receives the byte at S0+91 in A0 and a pointer to sub-record+28 in A1.
            c.A0 = mem.ReadU8(c.S0 + 91);
            c.A1 = c.A1 + 28; // addiu
            c.RA = 0x80010D8C;
            MediEvil_game.func_80068788(c, m);
            c.A0 = mem.ReadU32(c.S2 + 164);
            c.V1 = mem.ReadU32(c.A0 + 140);
            c.V0 = 32;
            mem.WriteU32(c.V1 + 40, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 140);
            c.A2 = 2148401152; // lui
            mem.WriteU32(c.V0 + 44, (uint)0);
            c.V1 = mem.ReadU32(c.A0 + 140);
            c.V0 = mem.ReadU32(c.S0 + 100);
            c.A2 = c.A2 + 4576; // addiu
            mem.WriteU32(c.V1 + 48, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 140);
            c.V0 = 62500;
            mem.WriteU32(c.V1 + 52, c.V0);
            c.V1 = mem.ReadU16(c.S0 + 94);
            c.V0 = mem.ReadU16(c.S0 + 96);
            // (x<<1)&16380 is the byte offset of entry (x>>1)&4095 in the table also used by
            // func_80010AC0; for example x = 9000 gives 4500&4095 = 404, byte offset 1616.
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 16380;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 16380;
            c.V0 = c.V0 + c.A2;
            c.V1 = c.V1 + c.A2;
            c.A1 = mem.ReadU16(c.V0 + 0);
            c.V0 = mem.ReadU16(c.V1 + 0);
            c.V1 = mem.ReadU32(c.A0 + 140);
            c.A1 = c.A1 << 16;
            // Sub-record+56 holds the entry for S0+96 in its high halfword and the entry for S0+94
            // in its low halfword.
            c.V0 = c.V0 | c.A1;
            c.A1 = 27787264; // lui
            mem.WriteU32(c.V1 + 56, c.V0);
            c.V0 = mem.ReadU16(c.S0 + 98);
            c.V1 = mem.ReadU32(c.A0 + 140);
            // ORing in the upper-bit constant leaves the S0+98 halfword in the low 16 bits of the
            // word at sub-record+60.
            c.V0 = c.V0 | c.A1;
            c.A1 = 0;
            mem.WriteU32(c.V1 + 60, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 140);
            c.V0 = mem.ReadU8(c.S0 + 90);
            // S0's last parameter read is done, so S0 now holds -1 for the checks below.
            c.S0 = 0xFFFFFFFF; // ori
            mem.WriteU32(c.V1 + 64, (uint)c.V0);
            c.V0 = mem.ReadU32(c.A0 + 140);
            c.A0 = c.A0 + 36; // addiu
            mem.WriteU32(c.V0 + 68, (uint)0);
            // S1+0 is set to -1 first, so every path that finds no match leaves it at -1 and the
            // lookup below is skipped.
            mem.WriteU32(c.S1, c.S0);
            c.RA = 0x80010E3C;
            // Called with A0 = main+36 and A1 = 0; its V0 is searched for in the five-word table.
            MediEvil_game.func_8005C4E8(c, m);
            c.A1 = c.V0;
            if (c.A1 == c.S0)
            {
                c.V1 = 0;
            }
            else
            {
                c.V1 = 0;
                c.V0 = 0x80010000;
                // On a match at index i, i goes to S1+0 at L_8002B99C; after five misses, S1+0
                // stays -1.
                c.A0 = c.V0 + 26176;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0 + 0);
                    // nop
                    if (c.A1 == c.V0)
                    {
                        goto L_8002B99C;
                    }
                    c.V1 = c.V1 + 1;
                    c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 4; // addiu
                }
                c.A0 = c.A0 + 4; // addiu
            }
        L_8002B97C:
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.S1);
            c.V0 = 0xFFFFFFFF; // ori
            if (c.A0 == c.V0)
            {
                c.V0 = 528482304; // lui
                goto L_8002BA40;
            }
            c.V0 = 528482304; // lui
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 72);
            c.V1 = 65536;
            // With bit 16 of main+72 set, S1+4 becomes 0; otherwise it becomes the entry at S1+0
            // in the five words just before the search table, minus 1.
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.V0 = 0x80010000;
                goto L_8002B9F0;
            }
            c.V0 = 0x80010000;
            mem.WriteU32(c.S1 + 4, (uint)0);
            goto L_8002BA2C;
        L_8002B99C:
            mem.WriteU32(c.S1, c.V1);
            goto L_8002B97C;
        L_8002B9F0:
            c.V0 = c.V0 + 26156;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1 + 0);
            // nop
            c.V0 = c.V0 - 1;
            mem.WriteU32(c.S1 + 4, c.V0);
        // Two-level lookup: pointer = S3[S1+0][S1+4], and the three signed halfwords at pointer+0,
        // +2 and +4 become the words at S1+8, +12 and +16.
        L_8002BA2C:
            c.V0 = mem.ReadU32(c.S1);
            c.V1 = mem.ReadU32(c.S1 + 4);
            c.V0 = c.V0 << 2;
            c.V0 = c.S3 + c.V0;
            c.V0 = mem.ReadU32(c.V0 + 0);
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1 + 0);
            c.V1 = mem.ReadU32(c.S1 + 0);
            c.V1 = c.V1 << 2;
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0);
            c.V1 = c.S3 + c.V1;
            mem.WriteU32(c.S1 + 8, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4);
            c.V1 = mem.ReadU32(c.V1 + 0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.S1 + 0);
            c.V0 = mem.ReadU32(c.V0 + 0);
            c.V1 = c.V1 << 2;
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2);
            c.V1 = c.S3 + c.V1;
            mem.WriteU32(c.S1 + 12, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4);
            c.V1 = mem.ReadU32(c.V1 + 0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0 + 0);
            // nop
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 4);
            mem.WriteU32(c.S1 + 16, c.V0);
        L_8002BA40:
            c.V0 = 528482304; // lui
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.A0 = mem.ReadU32(c.V0 + 12);
            // The scan and both calls run only if byte 6 of the record at main+12 equals 1 and bit
            // 1024 of its word at +40 is clear; otherwise control goes straight to the epilogue.
            c.V1 = mem.ReadU8(c.A0 + 6);
            c.V0 = 1;
            if (c.V1 != c.V0)
            {
                goto L_8002BAA0;
            }
            c.V0 = mem.ReadU32(c.A0 + 40);
            // nop
            c.V0 = c.V0 & 1024;
            if (c.V0 != 0)
            {
                {
                    c.V0 = 2148466688; // lui
                    goto L_8002BAA0;
                }
            }
            c.V0 = 2148466688; // lui
            c.V0 = mem.ReadU32(c.V0 - 4484);
            c.V0 = mem.ReadU32(c.V0 + 84);
            c.V1 = 0xFFFF;
            c.A0 = mem.ReadU16(c.V0 + 8);
            c.A1 = mem.ReadU32(c.V0 + 12);
            // The 16-bit counter starts at count-1; a count of 0 wraps to 0xFFFF at once, skipping
            // the scan and leaving A1 at the array start.
            c.V0 = c.A0 - 1;
            c.A0 = c.V0;
            c.V0 = c.V0 & 65535;
            if (c.V0 == c.V1)
            {
                {
                    c.A3 = 16711680; // lui
                    goto L_8002BA68;
                }
            }
            c.A3 = 16711680; // lui
            // An entry matches when the low 24 bits of its word at +4 equal 0x110076 and its word
            // at +0 equals the word at S4+0.
            c.A3 = c.A3 | c.V1;
            c.A2 = 1114112; // lui
            c.A2 = c.A2 | 118;
            c.T0 = c.V1;
            L_8002BA00:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A1 + 4);
            // nop
            c.V0 = c.V0 & c.A3;
            if (c.V0 != c.A2)
            {
                {
                    c.V0 = c.A0 - 1;
                    goto L_8002BA30;
                }
            }
            c.V0 = c.A0 - 1;
            c.V1 = mem.ReadU32(c.A1 + 0);
            c.V0 = mem.ReadU32(c.S4 + 0);
            // nop
            if (c.V1 == c.V0)
            {
                {
                    c.V0 = c.A0 - 1;
                    goto L_8002BA68;
                }
            }
            c.V0 = c.A0 - 1;
        L_8002BA30:
            c.A0 = c.V0;
            c.V0 = c.V0 & 65535;
            // After count entries the counter wraps to 0xFFFF; with no match, A1 ends one entry
            // past the last, so a count of 3 gives base+192.
            if (c.V0 == c.T0)
            {
                {
                    c.A1 = c.A1 + 64; // addiu
                    goto L_8002BA68;
                }
            }
            c.A1 = c.A1 + 64; // addiu
            goto L_8002BA00;
        L_8002BA68:
            c.A0 = 0x80010000;
            c.A0 = c.A0 + 26316;
            // S1+32 receives the matching entry's address or, with no match, the end address.
            mem.WriteU32(c.S1 + 32, c.A1);
            c.RA = 0x80011008;
            MediEvil_game.func_8002B980(c, m);
            c.A0 = 16;
            c.A1 = 1;
            // V0 from func_8002B980 (called with A0 = 0x80010000+26316) is kept at S1+84.
            mem.WriteU32(c.S1 + 84, c.V0);
            c.RA = 0x80011018;
            MediEvil_game.func_80046D74(c, m);
        L_8002BAA0:
            c.RA = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40; // addiu
        }

        /// <summary>
        /// Runs the part of func_80010C78_la that starts after the shift of the S0+94 index and
        /// continues through its epilogue. On entry, V0 must hold the S0+96 value shifted left by
        /// 1, V1 an already-masked byte offset into the table, A2 the table base, A0 the main
        /// record and S0, S1, S3 and S4 as func_80010C78_la sets them. It restores registers from a
        /// 40-byte frame it never builds, so SP must already point at one laid out as
        /// func_80010C78_la's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DD8_la(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 16380;
            c.V0 = c.V0 + c.A2;
            // V1 is added without masking, so the caller must have already limited it to a table
            // byte offset.
            c.V1 = c.V1 + c.A2;
            c.A1 = mem.ReadU16(c.V0 + 0);
            c.V0 = mem.ReadU16(c.V1 + 0);
            c.V1 = mem.ReadU32(c.A0 + 140);
            c.A1 = c.A1 << 16;
            c.V0 = c.V0 | c.A1;
            c.A1 = 27787264; // lui
            mem.WriteU32(c.V1 + 56, c.V0);
            c.V0 = mem.ReadU16(c.S0 + 98);
            c.V1 = mem.ReadU32(c.A0 + 140);
            c.V0 = c.V0 | c.A1;
            c.A1 = 0;
            mem.WriteU32(c.V1 + 60, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 140);
            c.V0 = mem.ReadU8(c.S0 + 90);
            c.S0 = 0xFFFFFFFF; // ori
            mem.WriteU32(c.V1 + 64, (uint)c.V0);
            c.V0 = mem.ReadU32(c.A0 + 140);
            c.A0 = c.A0 + 36; // addiu
            mem.WriteU32(c.V0 + 68, (uint)0);
            // From here on, the search, lookup, scan and calls match func_80010C78_la step for
            // step.
            mem.WriteU32(c.S1, c.S0);
            c.RA = 0x80010E3C;
            MediEvil_game.func_8005C4E8(c, m);
            c.A1 = c.V0;
            if (c.A1 == c.S0)
            {
                c.V1 = 0;
            }
            else
            {
                c.V1 = 0;
                c.V0 = 0x80010000;
                c.A0 = c.V0 + 26176;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32(c.A0 + 0);
                    // nop
                    if (c.A1 == c.V0)
                    {
                        goto L_8002B99C;
                    }
                    c.V1 = c.V1 + 1;
                    c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 4; // addiu
                }
                c.A0 = c.A0 + 4; // addiu
            }
        L_8002B97C:
            Interrupts.Poll(c, m);
            // A -1 at S1+0 means func_8005C4E8 returned -1 or no table word matched, and control
            // jumps to the record-byte check.
            c.A0 = mem.ReadU32(c.S1);
            c.V0 = 0xFFFFFFFF; // ori
            if (c.A0 == c.V0)
            {
                c.V0 = 528482304; // lui
                goto L_8002BA40;
            }
            c.V0 = 528482304; // lui
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.V0 + 72);
            c.V1 = 65536;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0)
            {
                c.V0 = 0x80010000;
                goto L_8002B9F0;
            }
            c.V0 = 0x80010000;
            mem.WriteU32(c.S1 + 4, (uint)0);
            goto L_8002BA2C;
        L_8002B99C:
            mem.WriteU32(c.S1, c.V1);
            goto L_8002B97C;
        L_8002B9F0:
            c.V0 = c.V0 + 26156;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1 + 0);
            // nop
            c.V0 = c.V0 - 1;
            mem.WriteU32(c.S1 + 4, c.V0);
        L_8002BA2C:
            c.V0 = mem.ReadU32(c.S1);
            c.V1 = mem.ReadU32(c.S1 + 4);
            c.V0 = c.V0 << 2;
            c.V0 = c.S3 + c.V0;
            c.V0 = mem.ReadU32(c.V0 + 0);
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1 + 0);
            c.V1 = mem.ReadU32(c.S1 + 0);
            c.V1 = c.V1 << 2;
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0);
            c.V1 = c.S3 + c.V1;
            mem.WriteU32(c.S1 + 8, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4);
            c.V1 = mem.ReadU32(c.V1 + 0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.S1 + 0);
            c.V0 = mem.ReadU32(c.V0 + 0);
            c.V1 = c.V1 << 2;
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2);
            c.V1 = c.S3 + c.V1;
            mem.WriteU32(c.S1 + 12, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4);
            c.V1 = mem.ReadU32(c.V1 + 0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.V0 + 0);
            // nop
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 4);
            mem.WriteU32(c.S1 + 16, c.V0);
        L_8002BA40:
            c.V0 = 528482304; // lui
            c.V0 = mem.ReadU32(c.V0 + 164);
            c.A0 = mem.ReadU32(c.V0 + 12);
            c.V1 = mem.ReadU8(c.A0 + 6);
            c.V0 = 1;
            if (c.V1 != c.V0)
            {
                goto L_8002BAA0;
            }
            c.V0 = mem.ReadU32(c.A0 + 40);
            // nop
            c.V0 = c.V0 & 1024;
            if (c.V0 != 0)
            {
                {
                    c.V0 = 2148466688; // lui
                    goto L_8002BAA0;
                }
            }
            c.V0 = 2148466688; // lui
            c.V0 = mem.ReadU32(c.V0 - 4484);
            c.V0 = mem.ReadU32(c.V0 + 84);
            c.V1 = 0xFFFF;
            c.A0 = mem.ReadU16(c.V0 + 8);
            c.A1 = mem.ReadU32(c.V0 + 12);
            c.V0 = c.A0 - 1;
            c.A0 = c.V0;
            c.V0 = c.V0 & 65535;
            if (c.V0 == c.V1)
            {
                {
                    c.A3 = 16711680; // lui
                    goto L_8002BA68;
                }
            }
            c.A3 = 16711680; // lui
            c.A3 = c.A3 | c.V1;
            c.A2 = 1114112; // lui
            c.A2 = c.A2 | 118;
            c.T0 = c.V1;
            L_8002BA00:
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A1 + 4);
            // nop
            c.V0 = c.V0 & c.A3;
            if (c.V0 != c.A2)
            {
                {
                    c.V0 = c.A0 - 1;
                    goto L_8002BA30;
                }
            }
            c.V0 = c.A0 - 1;
            c.V1 = mem.ReadU32(c.A1 + 0);
            c.V0 = mem.ReadU32(c.S4 + 0);
            // nop
            if (c.V1 == c.V0)
            {
                {
                    c.V0 = c.A0 - 1;
                    goto L_8002BA68;
                }
            }
            c.V0 = c.A0 - 1;
        L_8002BA30:
            c.A0 = c.V0;
            c.V0 = c.V0 & 65535;
            // The loop exits when the 16-bit counter wraps, leaving A1 one entry past the last
            // when nothing matched.
            if (c.V0 == c.T0)
            {
                {
                    c.A1 = c.A1 + 64; // addiu
                    goto L_8002BA68;
                }
            }
            c.A1 = c.A1 + 64; // addiu
            goto L_8002BA00;
        L_8002BA68:
            c.A0 = 0x80010000;
            c.A0 = c.A0 + 26316;
            mem.WriteU32(c.S1 + 32, c.A1);
            c.RA = 0x80011008;
            MediEvil_game.func_8002B980(c, m);
            c.A0 = 16;
            c.A1 = 1;
            mem.WriteU32(c.S1 + 84, c.V0);
            c.RA = 0x80011018;
            MediEvil_game.func_80046D74(c, m);
        L_8002BAA0:
            c.RA = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40; // addiu
        }
    }
}
