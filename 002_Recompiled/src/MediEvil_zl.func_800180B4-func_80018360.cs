/*
 * Three routines work on an object's list of 40-byte elements, reached through the word at offset
 * 44 of the object, with its count in halfword +24 and its base in word +32. func_800181F8 fills
 * two consecutive elements per call at a wrapping cursor: a value between two record bounds at
 * +32, a position copied from a looked-up structure, and three sizes scaled by the results of
 * func_800A43B8. func_80018360 loads a transform into the GTE, projects every element whose +32
 * word is nonzero, sizes a four-corner packet by depth and by that value, and links each packet
 * into a depth-indexed list. func_800180B4 copies positions of alternate live elements into a
 * fixed RAM buffer, hands them to func_80039AAC, calls func_800483F8 for each returned entry whose
 * nested halfword is zero, and finally passes the object to func_8005250C. Each routine saves the
 * callee-saved registers it uses in its own stack frame and restores them before returning.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_zl
    {
        /// <summary>
        /// Takes an object pointer in A0, kept in S3 for the whole body; the 48-byte frame holds
        /// five saved registers at +24..+40 and the outgoing fifth-argument slot at +16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800180B4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // 0xFFFFFFD0 is -48 in two's complement, so this opens a 48-byte frame that the final
            // SP adjustment closes.
            c.SP += 0xFFFFFFD0u;
            mem.WriteU32(c.SP + 36, c.S3);
            c.S3 = c.A0;
            mem.WriteU32(c.SP + 40, c.RA);
            mem.WriteU32(c.SP + 32, c.S2);
            mem.WriteU32(c.SP + 28, c.S1);
            mem.WriteU32(c.SP + 24, c.S0);
            // V1 is the element record: halfword +24 is the element count and word +32 the base of
            // its 40-byte elements.
            c.V1 = mem.ReadU32(c.S3 + 44);
            c.V0 = mem.ReadU16(c.V1 + 24);
            c.A2 = mem.ReadU32(c.V1 + 32);
            // S0 is both the loop counter and the parity source; with count 5, S0 runs 3, 2, 1, 0
            // over elements 0 to 3, so the last element is never visited.
            c.S0 = c.V0 - 2u;
            c.V0 = c.V0 - 1u;
            // A count of one leaves nothing to scan, and A0, the number of records written, stays
            // 0.
            if (c.V0 == 0u)
            {
                c.A0 = 0;
            }
            else
            {
                c.A0 = 0;
                // A1 runs 8 bytes ahead of A2, so A1+24 is element +32, A1-2 is element +6 and
                // A1+2 is element +10.
                c.A1 = c.A2 + 8u;
                c.V0 = 2147614720u;//0x80020000
                // V1 is the write cursor into the fixed buffer at 0x80021208; each record takes 16
                // bytes, of which the first three words are written here.
                c.V1 = c.V0 + 4616u;
                while (true)
                {
                    Interrupts.Poll(c,m);
                    c.V0 = mem.ReadU32(c.A1 + 24);
                    // Only elements with a nonzero +32 word and an even S0 are recorded, so at
                    // most every other element is kept; with count 5 those are elements 1 and 3.
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S0 & 1;
                    }
                    else
                    {
                        c.V0 = c.S0 & 1;
                        if (c.V0 == 0u)
                        {
                            // The halfwords at element +2, +6 and +10 are sign-extended, so a
                            // stored 0xFFFF becomes -1 in the buffer.
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2);
                            mem.WriteU32(c.V1 + 0u, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 - 2u);
                            mem.WriteU32(c.V1 + 4u, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2);
                            c.A0 = c.A0 + 1u;
                            mem.WriteU32(c.V1 + 8u, c.V0);
                            c.V1 = c.V1 + 16u;
                        }
                    }
                    c.A1 = c.A1 + 40u;
                    c.A2 = c.A2 + 40u;
                    c.V0 = c.S0;
                    // The test comes before the decrement, so the body runs count-1 times and S0
                    // leaves the loop at 0.
                    if (c.V0 == 0u) break;
                    c.S0 = c.S0 - 1u;
                }
                c.S0 = c.S0 - 1u;
            }
            // With no records gathered, the lookup and its follow-up loop are skipped and control
            // goes straight to func_8005250C.
            if ((int)c.A0 <= 0)
            {
                c.A1 = 2147614720u;//0x80020000
            }
            else
            {
                c.A1 = 2147614720u;//0x80020000
                c.A1 = c.A1 + 4616u;
                c.V0 = 2147614720u;//0x80020000
                c.S1 = c.V0 + 5992u;
                c.A2 = c.S1;
                // func_80039AAC receives the record count in A0, the 0x80021208 buffer in A1, the
                // 28-byte-entry table at 0x80021768 in A2 and 1 in A3; its V0 result is used as
                // the number of table entries to walk.
                c.A3 = 1u;
                c.RA = 0x80018170;
                MediEvil_game.func_80039AAC(c,m);
                c.S0 = c.V0;
                if (c.V0 == 0u)
                {
                    c.S0 = c.S0 - 1u;
                }
                else
                {
                    c.S0 = c.S0 - 1u;
                    // S0*8 - S0, then times 4, is S0*28, so S1 points at the last returned entry;
                    // with V0 = 3, S0 = 2 and S1 = 0x80021768 + 56.
                    c.V0 = c.S0 << 3;
                    c.V0 = c.V0 - c.S0;
                    c.V0 = c.V0 << 2;
                    c.S1 = c.V0 + c.S1;
                    while (true)
                    {
                        Interrupts.Poll(c,m);
                        // Each entry's first word points to a structure whose word +12 points to
                        // another; only entries where that inner halfword +4 is zero get the call
                        // below.
                        c.V0 = mem.ReadU32(c.S1 + 0u);
                        c.V0 = mem.ReadU32(c.V0 + 12u);
                        c.V0 = mem.ReadU16(c.V0 + 4u);
                        if (c.V0 != 0u)
                        {
                            c.S2 = c.S0;
                        }
                        else
                        {
                            c.S2 = c.S0;
                            // A0 is the entry's first word, A1 is assembled as 0x20202020, and A2,
                            // A3 and the fifth argument at SP+16 are all zero.
                            c.A1 = 538968064u;//0x20200000
                            c.A1 = c.A1 | 8224u;
                            c.A2 = 0u;
                            mem.WriteU32(c.SP+16, 0u);
                            c.A0 = mem.ReadU32(c.S1 + 0u);
                            c.A3 = c.A2;
                            c.RA = 0x800181C8;
                            MediEvil_game.func_800483F8(c,m);
                        }
                        // Walks down 28 bytes at a time from the last entry to the first; S2 holds
                        // the index before its decrement, so the loop ends after index 0 and runs
                        // V0 times.
                        c.S1 = c.S1 - 28u;
                        if (c.S2 == 0u) break;
                        c.S0 = c.S0 - 1u;
                    }
                    c.S0 = c.S0 - 1u;
                }
            }
            // The original object goes to func_8005250C whether or not any records were gathered.
            c.A0 = c.S3;
            c.RA = 0x800181DC;
            MediEvil_game.func_8005250C(c,m);
            c.RA = mem.ReadU32(c.SP + 40);
            c.S3 = mem.ReadU32(c.SP + 36);
            c.S2 = mem.ReadU32(c.SP + 32);
            c.S1 = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Takes an object in A0 and fills two consecutive elements of its element record, starting
        /// at the cursor halfword +52.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800181F8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // 0xFFFFFFD8 is -40, opening a 40-byte frame for the five saved registers.
            c.SP += 0xFFFFFFD8u;
            mem.WriteU32(c.SP + 28, c.S3);
            // S3 counts down from 1 and the loop exits when its low 16 bits reach 0xFFFF: 1 to 0
            // continues, 0 to 0xFFFFFFFF stops, so the body runs twice.
            c.S3 = 1u;
            mem.WriteU32(c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            c.S1 = mem.ReadU32(c.A0 + 44);
            c.A1 = 25u;
            c.A0 = mem.ReadU32(c.S1 + 56);
            c.A2 = 0u;
            c.RA = 0x80018228;
            // func_8003B27C is called with the record's word +56, 25 and 0; the pointer it returns
            // is kept in S2 as the source of position and size for both elements.
            MediEvil_game.func_8003B27C(c,m);
            c.S2 = c.V0;
            do
            {
                Interrupts.Poll(c,m);
                c.V1 = mem.ReadU16(c.S1 + 52);
                c.A0 = c.V1 + 1u;
                // V1 is the cursor, and V1*5*8 = V1*40 selects its element; cursor 3 gives base +
                // 120.
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(c.S1 + 32);
                c.V0 = c.V0 << 3;
                mem.WriteU16(c.S1 + 52, (ushort)(c.A0 & 0xFFFF));
                c.S0 = c.V1 + c.V0;
                c.V0 = mem.ReadU16(c.S1 + 24);
                c.A0 = c.A0 & 0xFFFF;
                // The advanced cursor wraps to 0 once it reaches the count at +24, so successive
                // calls cycle through the elements.
                if (c.A0 == c.V0)
                {
                    mem.WriteU16(c.S1 + 52, (ushort)(0 & 0xFFFF));
                }
                c.RA = 0x8001826C;
                // func_800A43B8's V0 result is reduced modulo the span between halfwords +28 and
                // +30, then offset by +28; with bounds 10 and 25 and a result of 37, 37 % 15 = 7
                // and 17 is stored at element +32.
                MediEvil_game.func_800A43B8(c,m);
                c.A0 = mem.ReadU16(c.S1 + 28);
                c.V1 = mem.ReadU16(c.S1 + 30);
                c.V1 = c.V1 - c.A0;
                // The signed divide is guarded: the 0x80000000 / -1 case is set by hand because C#
                // would throw OverflowException, a zero span skips the divide so HI keeps its
                // earlier contents, and the remainder takes the sign of V0.
                if (c.V1 != 0) { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } }
                c.V1 = c.HI;
                c.A0 = c.A0 + c.V1;
                mem.WriteU32(c.S0 + 32, c.A0);
                // Words +20, +24 and +28 of the S2 structure are shifted left 16 into element
                // words 0, 4 and 8; a value of 3 becomes 0x30000.
                c.V0 = mem.ReadU32(c.S2 + 20);
                c.V0 = c.V0 << 16;
                mem.WriteU32(c.S0 + 0, c.V0);
                c.V0 = mem.ReadU32(c.S2 + 24);
                c.V0 = c.V0 << 16;
                mem.WriteU32(c.S0 + 4, c.V0);
                c.V0 = mem.ReadU32(c.S2 + 28);
                c.V0 = c.V0 << 16;
                mem.WriteU32(c.S0 + 8, c.V0);
                c.RA = 0x800182C4;
                MediEvil_game.func_800A43B8(c,m);
                // V0 & 383 lies in 0..383, so the factor r lies in 384..767; (h << 8) * r >> 8
                // equals h * r while the product fits in 32 bits, e.g. h = 2, r = 500 gives 256000
                // >> 8 = 1000, stored at element +16.
                c.V0 = c.V0 & 383;
                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 4);
                c.V0 = c.V0 + 384u;
                c.V1 = c.V1 << 8;
                { var p = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                c.V1 = c.LO;
                c.V0 = (uint)((int)c.V1 >> 8);
                mem.WriteU32(c.S0 + 16, c.V0);
                c.RA = 0x800182E8;
                // A fresh call gives an independent factor for the second size, taken from S2+10
                // and stored at element +20.
                MediEvil_game.func_800A43B8(c,m);
                c.V0 = c.V0 & 383;
                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 10);
                c.V0 = c.V0 + 384u;
                c.V1 = c.V1 << 8;
                { var p = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                c.V1 = c.LO;
                c.V0 = (uint)((int)c.V1 >> 8);
                mem.WriteU32(c.S0 + 20, c.V0);
                c.RA = 0x8001830C;
                // The third size comes from S2+16 with its own factor and lands at element +24.
                MediEvil_game.func_800A43B8(c,m);
                c.V0 = c.V0 & 383;
                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 16);
                c.V0 = c.V0 + 384u;
                c.V1 = c.V1 << 8;
                { var p = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
                // The countdown step sits between the multiply and the read of LO, which still
                // holds the third product.
                c.V1 = c.S3 - 1u;
                c.S3 = c.V1;
                c.V1 = c.V1 & 0xFFFF;
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 8);
                mem.WriteU32(c.S0 + 24, c.V0);
                c.V0 = 65535u;//0xffff
            }
            while (c.V1 != c.V0);
            c.RA = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Takes an object in A0 and a second structure in A1, kept in S6, and writes one 40-byte
        /// packet per element into the buffer chosen by the scratchpad word at 0x1F800004.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018360(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // 0xFFFFFFB0 is -80; the frame saves nine registers plus RA and uses SP+16..+20 as a
            // three-halfword vector, SP+24 for screen XY and SP+32 for the depth index.
            c.SP += 0xFFFFFFB0u;
            mem.WriteU32(c.SP + 76, c.RA);
            mem.WriteU32(c.SP + 72, c.FP);
            mem.WriteU32(c.SP + 68, c.S7);
            mem.WriteU32(c.SP + 64, c.S6);
            mem.WriteU32(c.SP + 60, c.S5);
            mem.WriteU32(c.SP + 56, c.S4);
            mem.WriteU32(c.SP + 52, c.S3);
            mem.WriteU32(c.SP + 48, c.S2);
            mem.WriteU32(c.SP + 44, c.S1);
            mem.WriteU32(c.SP + 40, c.S0);
            c.A3 = mem.ReadU32(c.A0 + 8);
            c.A2 = mem.ReadU32(c.A3 + 44);
            // The word at 0x800F0000 - 8812 points to a pointer table indexed by record word +48;
            // bytes +2 and +3 of the chosen entry set the sprite size.
            c.V1 = 2148466688u;//0x800f0000
            c.V0 = mem.ReadU32(c.A2 + 48);
            c.V1 = mem.ReadU32(c.V1 - 8812u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = mem.ReadU32(c.V0 + 0);
            c.S6 = c.A1;
            c.V0 = mem.ReadU8(c.V1 + 2);
            c.A1 = mem.ReadU32(c.A2 + 44);
            c.V0 = c.V0 + 2u;
            { var p = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
            // FP = (byte2 + 2) * record word +44 and S7 = byte3 * the same word, later divided by
            // depth; with byte2 = 6, byte3 = 4 and a word of 100, FP = 800 and S7 = 400.
            c.FP = c.LO;
            c.V1 = mem.ReadU8(c.V1 + 3);
            { var p = (long)(int)c.V1 * (long)(int)c.A1; c.LO = (uint)p; c.HI = (uint)(p >> 32); }
            c.S5 = mem.ReadU32(c.A2 + 32);
            c.V0 = 528482304u;//0x1f800000
            c.V0 = mem.ReadU32(c.V0 + 4);
            c.S4 = mem.ReadU16(c.A2 + 24);
            c.V0 = c.V0 << 2;
            // The scratchpad word at 0x1F800004 times 4 picks one of the packet-buffer pointers at
            // A0+12, so S3 is the first packet and S5 the first element.
            c.A0 = c.A0 + c.V0;
            c.V0 = mem.ReadU16(c.A3 + 10);
            c.S3 = mem.ReadU32(c.A0 + 12);
            // Bit 64 of object halfword +10, or bit 4 of record halfword +2, skips all drawing.
            c.V0 = c.V0 & 64;
            c.S7 = c.LO;
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU16(c.A2 + 2);
                c.V0 = c.V0 & 4;
                if (c.V0 != 0u)
                {
                    c.S2 = c.S6 + 160u;
                }
                else
                {
                    c.S2 = c.S6 + 160u;
                    c.A0 = c.S2;
                    c.S1 = 528482304u;//0x1f800000
                    c.A1 = mem.ReadU32(c.A3 + 12);
                    c.A2 = mem.ReadU32(c.S1 + 52);
                    c.S0 = 528482304u;//0x1f800000
                    // func_800A4E3C gets S6+160, object word +12 and the scratchpad word at
                    // 0x1F800034; the object word is parked at 0x1F800038 so it can be reread
                    // after the call.
                    mem.WriteU32(c.S0 + 56, c.A1);
                    c.RA = 0x80018434;
                    MediEvil_game.func_800A4E3C(c,m);
                    c.A2 = mem.ReadU32(c.S0 + 56);
                    c.V1 = mem.ReadU32(c.S6 + 124);
                    c.V0 = mem.ReadU16(c.A2 + 20);
                    c.V1 = mem.ReadU16(c.V1 + 116);
                    c.A0 = c.S2;
                    // The vector at SP+16 is halfwords +20, +24, +28 of the parked structure minus
                    // halfwords +116, +120, +124 of the structure at S6+124, each truncated to 16
                    // bits.
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.SP + 16, (ushort)c.V0);
                    c.V1 = mem.ReadU32(c.S6 + 124);
                    c.V0 = mem.ReadU16(c.A2 + 24);
                    c.V1 = mem.ReadU16(c.V1 + 120);
                    c.A1 = c.SP + 16;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.SP + 18, (ushort)c.V0);
                    c.V1 = mem.ReadU32(c.S6 + 124);
                    c.V0 = mem.ReadU16(c.A2 + 28);
                    c.A2 = mem.ReadU32(c.S1 + 52);
                    c.V1 = mem.ReadU16(c.V1 + 124);
                    c.A2 = c.A2 + 20u;
                    c.V0 = c.V0 - c.V1;
                    mem.WriteU16(c.SP + 20, (ushort)c.V0);
                    c.RA = 0x80018488;
                    // func_800A4880 gets S6+160, the SP+16 vector and the scratchpad structure
                    // +20; that structure is read just after as eight words.
                    MediEvil_game.func_800A4880(c,m);
                    c.S1 = c.S1 + 52u;
                    c.T7 = mem.ReadU32(c.S1);
                    c.T4 = mem.ReadU32(c.T7 + 0);
                    c.T5 = mem.ReadU32(c.T7 + 4);
                    // GTE control registers 0 to 4 hold the rotation matrix and 5 to 7 the
                    // translation used by every RTPS below, so this load must come before the
                    // loop.
                    ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x8001849Cu);
                    ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x800184A0u);
                    c.T4 = mem.ReadU32(c.T7 + 8);
                    c.T5 = mem.ReadU32(c.T7 + 12);
                    c.T6 = mem.ReadU32(c.T7 + 16);
                    ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x800184B0u);
                    ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x800184B4u);
                    ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x800184B8u);
                    c.T4 = mem.ReadU32(c.T7 + 20);
                    c.T5 = mem.ReadU32(c.T7 + 24);
                    ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x800184C4u);
                    c.T6 = mem.ReadU32(c.T7 + 28);
                    ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x800184CCu);
                    ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x800184D0u);
                    c.V0 = c.S4;
                    if (c.V0 == 0u)
                    {
                        c.S4 = c.S4 - 1u;
                    }
                    else
                    {
                        c.S4 = c.S4 - 1u;
                        // T3 masks the low 24 bits and T4 the high byte for list linking; T0 =
                        // packet + 26 and A3 = element + 32 let fixed displacements reach both
                        // records.
                        c.T2 = 25u;
                        c.T3 = 16711680u;//0xff0000
                        c.T3 = c.T3 | 65535u;
                        c.T4 = 4278190080u;//0xff000000
                        c.T0 = c.S3 + 26u;
                        c.A3 = c.S5 + 32u;
                        while (true)
                        {
                            Interrupts.Poll(c,m);
                            c.V0 = mem.ReadU32(c.A3 + 0);
                            // Elements with a zero +32 word are skipped, but all pointers still
                            // advance, so packet i always pairs with element i.
                            if (c.V0 != 0u)
                            {
                                // Element halfwords +2, +6 and +10 form the vector loaded into GTE
                                // data registers 0 and 1 (VXY0, VZ0).
                                c.V0 = (uint)(short)mem.ReadU16(c.S5 + 2);
                                mem.WriteU16(c.SP + 16, (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 - 26u);
                                mem.WriteU16(c.SP + 18, (ushort)c.V0);
                                c.V0 = (uint)(short)mem.ReadU16(c.A3 - 22u);
                                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                                c.V0 = c.SP + 16;
                                uint vectorXY = mem.ReadU32(c.V0 + 0);
                                ZalriVel.Runtime.Gte.Write(0, vectorXY);
                                uint vectorZ = mem.ReadU32(c.V0 + 4);
                                ZalriVel.Runtime.Gte.Write(1, vectorZ);
                                NativeProjection.Rtps(12, false);
                                c.V0 = c.SP + 32;
                                // After RTPS, data register 19 (SZ3) holds depth and register 14
                                // (SXY2) the screen XY read further down.
                                uint depth = ZalriVel.Runtime.Gte.Read(19);
                                mem.WriteU32(c.V0 + 0, depth);
                                c.V1 = 528482304u;//0x1f800000
                                c.V0 = mem.ReadU32(c.SP + 32);
                                c.V1 = mem.ReadU16(c.V1 + 140);
                                c.V0 = c.V0 - 1u;
                                // The depth index is (SZ3 - 1) arithmetically shifted right by the
                                // halfword at 0x1F80008C; SZ3 = 1025 with shift 2 gives 256.
                                c.A0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                                mem.WriteU32(c.SP + 32, c.V0);
                                // A zero or negative index is stored, but nothing is drawn.
                                if ((int)c.A0 <= 0)
                                {
                                    mem.WriteU32(c.SP + 32, c.A0);
                                }
                                else
                                {
                                    mem.WriteU32(c.SP + 32, c.A0);
                                    c.V0 = 528482304u;//0x1f800000
                                    c.V0 = mem.ReadU16(c.V0 + 142);
                                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                                    // Only indices below the halfword limit at 0x1F80008E are
                                    // drawn.
                                    if (c.V0 != 0u)
                                    {
                                        // A0 is positive here, so the divide always runs;
                                        // half-width T1 = FP/A0 + (25 - v)/2 + (25 - v)/4, with v
                                        // the element's +32 word; FP = 800, index 100 and v = 17
                                        // give 8 + 4 + 2 = 14.
                                        if (c.A0 != 0) { if (c.FP == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.FP / (int)c.A0); c.HI = (uint)((int)c.FP % (int)c.A0); } }
                                        c.V0 = c.LO;
                                        c.V1 = mem.ReadU32(c.A3 + 0);
                                        c.V1 = c.T2 - c.V1;
                                        c.A2 = c.V1 >> 1;
                                        c.A1 = c.V1 >> 2;
                                        c.V0 = c.V0 + c.A2;
                                        c.V0 = c.V0 + c.A1;
                                        c.T1 = c.V0;
                                        c.V0 = c.V0 << 16;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        // Sprites whose half-width, read as a signed 16-bit value,
                                        // is 96 or more are not drawn.
                                        c.V0 = (uint)((int)c.V0 < 96 ? 1 : 0);
                                        if (c.V0 != 0u)
                                        {
                                            // Half-height is S7/index plus the same two terms; S7
                                            // = 400 with the same numbers gives 4 + 4 + 2 = 10.
                                            if (c.A0 != 0) { if (c.S7 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.S7 / (int)c.A0); c.HI = (uint)((int)c.S7 % (int)c.A0); } }
                                            c.V0 = c.LO;
                                            c.V0 = c.V0 + c.A2;
                                            c.A0 = c.V0 + c.A1;
                                            c.V0 = c.SP + 24;
                                            // The SXY2 screen position is stored at SP+24 (X at
                                            // +24, Y at +26) and its address and value also go to
                                            // NativeProjection.Store.
                                            uint screenXY = ZalriVel.Runtime.Gte.Read(14);
                                            uint target = c.V0;
                                            mem.WriteU32(target, screenXY);
                                            ZalriVel.Runtime.Hle.NativeProjection.Store(14, target, screenXY, false);
                                            // Colour byte is v + 50 - 4*(25 - v) = 5v - 50, stored
                                            // at packet +4; a negative result becomes 0, otherwise
                                            // it is recomputed from the +32 word's low byte. v =
                                            // 17 gives 35, v = 9 gives 0.
                                            c.V0 = mem.ReadU32(c.A3 + 0);
                                            c.V1 = c.V0 + 50u;
                                            c.V0 = c.T2 - c.V0;
                                            c.V0 = c.V0 << 2;
                                            c.V1 = c.V1 - c.V0;
                                            if ((int)c.V1 >= 0)
                                            {
                                                c.V0 = mem.ReadU8(c.A3 + 0);
                                                c.V1 = c.V0 + 50u;
                                                c.V0 = c.T2 - c.V0;
                                                c.V0 = c.V0 << 2;
                                                c.V1 = c.V1 - c.V0;
                                            }
                                            else
                                            {
                                                c.V1 = 0;
                                            }
                                            mem.WriteU8(c.T0 - 22u, (byte)c.V1);
                                            // Same formula with 103, giving 5v + 3 at packet +5; v
                                            // = 17 gives 88.
                                            c.V0 = mem.ReadU32(c.A3 + 0);
                                            c.V1 = c.V0 + 103u;
                                            c.V0 = c.T2 - c.V0;
                                            c.V0 = c.V0 << 2;
                                            c.V1 = c.V1 - c.V0;
                                            if ((int)c.V1 >= 0)
                                            {
                                                c.V0 = mem.ReadU8(c.A3 + 0);
                                                c.V1 = c.V0 + 103u;
                                                c.V0 = c.T2 - c.V0;
                                                c.V0 = c.V0 << 2;
                                                c.V1 = c.V1 - c.V0;
                                            }
                                            else
                                            {
                                                c.V1 = 0;
                                            }
                                            mem.WriteU8(c.T0 - 21u, (byte)c.V1);
                                            // With 5 the byte is 5v - 95 at packet +6; v = 17
                                            // gives -10, so 0 is stored.
                                            c.V0 = mem.ReadU32(c.A3 + 0);
                                            c.V1 = c.V0 + 5u;
                                            c.V0 = c.T2 - c.V0;
                                            c.V0 = c.V0 << 2;
                                            c.V1 = c.V1 - c.V0;
                                            if ((int)c.V1 >= 0)
                                            {
                                                c.V0 = mem.ReadU8(c.A3 + 0);
                                                c.V1 = c.V0 + 5u;
                                                c.V0 = c.T2 - c.V0;
                                                c.V0 = c.V0 << 2;
                                                c.V1 = c.V1 - c.V0;
                                            }
                                            else
                                            {
                                                c.V1 = 0;
                                            }
                                            mem.WriteU8(c.T0 - 20u, (byte)c.V1);
                                            // The four XY pairs at packet +8, +16, +24 and +32
                                            // become (X-w, Y-h), (X+w, Y-h), (X-w, Y+h), (X+w,
                                            // Y+h), with w = T1 and h = A0.
                                            c.V0 = mem.ReadU16(c.SP + 24);
                                            c.V0 = c.V0 - c.T1;
                                            mem.WriteU16(c.T0 - 18u, (ushort)c.V0);
                                            mem.WriteU16(c.T0 - 2u, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 24);
                                            c.V0 = c.V0 + c.T1;
                                            mem.WriteU16(c.T0 - 10u, (ushort)c.V0);
                                            mem.WriteU16(c.T0 + 6, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 26);
                                            c.V0 = c.V0 - c.A0;
                                            mem.WriteU16(c.T0 - 16u, (ushort)c.V0);
                                            mem.WriteU16(c.T0 - 8u, (ushort)c.V0);
                                            c.V0 = mem.ReadU16(c.SP + 26);
                                            c.V0 = c.V0 + c.A0;
                                            mem.WriteU16(c.T0 + 8, (ushort)c.V0);
                                            mem.WriteU16(c.T0 + 0, (ushort)c.V0);
                                            // The depth index times 4 selects a slot in the word
                                            // table at 0x1F80009C; the packet's low 24 bits take
                                            // the slot's old link, then the slot's low 24 bits
                                            // take the packet address, each keeping its high byte,
                                            // so the packet is put in front of that slot's chain.
                                            c.V0 = 528482304u;//0x1f800000
                                            c.A0 = mem.ReadU32(c.SP + 32);
                                            c.V0 = mem.ReadU32(c.V0 + 156);
                                            c.V1 = mem.ReadU32(c.S3 + 0);
                                            c.A0 = c.A0 << 2;
                                            c.A0 = c.A0 + c.V0;
                                            c.V0 = mem.ReadU32(c.A0 + 0);
                                            c.V1 = c.V1 & c.T4;
                                            c.V0 = c.V0 & c.T3;
                                            c.V1 = c.V1 | c.V0;
                                            mem.WriteU32(c.S3 + 0, c.V1);
                                            c.V0 = mem.ReadU32(c.A0 + 0);
                                            c.V1 = c.S3 & c.T3;
                                            c.V0 = c.V0 & c.T4;
                                            c.V0 = c.V0 | c.V1;
                                            mem.WriteU32(c.A0 + 0, c.V0);
                                        }
                                    }
                                }
                            }
                            // All four cursors step one 40-byte record.
                            c.A3 = c.A3 + 40u;
                            c.S5 = c.S5 + 40u;
                            c.T0 = c.T0 + 40u;
                            c.S3 = c.S3 + 40u;
                            c.V0 = c.S4;
                            // Tested before the decrement, so the body runs once per element.
                            if (c.V0 == 0u) break;
                            c.S4 = c.S4 - 1u;
                        }
                        c.S4 = c.S4 - 1u;
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 76);
            c.FP = mem.ReadU32(c.SP + 72);
            c.S7 = mem.ReadU32(c.SP + 68);
            c.S6 = mem.ReadU32(c.SP + 64);
            c.S5 = mem.ReadU32(c.SP + 60);
            c.S4 = mem.ReadU32(c.SP + 56);
            c.S3 = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP = c.SP + 80u;
        }
    }
}
