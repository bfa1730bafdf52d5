/*
 * Runs one update step for the object whose pointer is stored at 0x1F8000A4, working mostly on the
 * sub-record found at object+0x90, which S1 holds throughout. When the object's halfword at +0x5A
 * changes, it recomputes values for that sub-record. A table lookup on the object's byte at +0x5C
 * then picks how far to advance four 12-bit angle fields. Next, a state word at sub-record+4
 * either posts a small event block or runs a one-time sequence. That sequence starts several game
 * routines, marks matching entities in two linked lists and one array, and sets a mode word that
 * later arms a frame counter. Last come an optional position update through vector routines and a
 * counter that dispatches to 0x80014844 after 121 qualifying calls in a row.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_ps
    {
        /// <summary>
        /// Works on the emulated CPU context, with registers standing in for locals. S0 holds the
        /// 0x1F800000 base, S1 the sub-record, and S5 a state block read from 0x800EE978. S2–S4
        /// hold loop values. Callees get their arguments in A0–A3 and return in V0, and each call
        /// first sets RA to a resume address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001416C(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            // Opens a 0x50-byte frame. RA and S0–S5 are saved at SP+0x30..0x48 and reloaded at the
            // end. SP+0x10 holds the fifth argument for func_80066E28, and SP+0x18..0x2B hold
            // scratch vectors.
            c.SP = c.SP - 0x50;
            ram.WriteU32(c.SP + 0x30, c.S0);
            c.S0 = 0x1F800000;
            c.A2 = ram.ReadU32(c.S0 + 0xA4);
            c.V0 = 0x800F0000;
            ram.WriteU32(c.SP + 0x44, c.S5);
            // S5 points to a state block. Its word at +0x10 gates the one-time sequence and its
            // word at +0xC is the mode checked near the end.
            c.S5 = ram.ReadU32(c.V0 - 0x1688);
            ram.WriteU32(c.SP + 0x48, c.RA);
            ram.WriteU32(c.SP + 0x40, c.S4);
            ram.WriteU32(c.SP + 0x3C, c.S3);
            ram.WriteU32(c.SP + 0x38, c.S2);
            ram.WriteU32(c.SP + 0x34, c.S1);
            // S1 = sub-record pointer at object+0x90. Nearly every field read or written below is
            // an offset from it.
            c.S1 = ram.ReadU32(c.A2 + 0x90);
            c.V0 = (uint)(short)ram.ReadU16(c.A2 + 0x5A);
            c.V1 = (uint)(short)ram.ReadU16(c.S1 + 0x8);
            c.A1 = ram.ReadU16(c.A2 + 0x5A);
            c.A0 = 0x77280000;
            // Sub-record+8 caches the last seen signed halfword from object+0x5A. This block runs
            // only when the two differ, and it refreshes the cache first.
            if (c.V1 != c.V0)
            {
                ram.WriteU16(c.S1 + 0x8, (ushort)c.A1);
                c.V1 = ram.ReadU16(c.A2 + 0x5A);
                c.A0 = c.A0 | 0x773;
                c.V1 = c.V1 << 16;
                c.V0 = (uint)((int)c.V1 >> 16);
                // Signed division by a constant via the high word of a 64-bit product, followed by
                // a shift right of 7 and subtracting the sign bit. Example: 550 gives HI = 256,
                // then 256 >> 7 = 2, so the quotient is 2.
                long product = (long)(int)c.V0 * (int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.A2 = 3;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.T2 = c.HI;
                c.V0 = (uint)((int)c.T2 >> 7);
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                // Clamps the quotient to at most 3. Negative quotients pass through unchanged.
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                c.A0 = c.S1;
                if (c.V0 != 0)
                {
                    c.A2 = c.V1;
                }
                // A1 = 3 − min(quotient, 3). Example: 550 → quotient 2 → A1 = 1, and 1000 →
                // quotient 3 → A1 = 0. A0 is the sub-record.
                c.A1 = 3;
                c.A1 = c.A1 - c.A2;
                c.RA = 0x80014204;
                func_80015B28(c, m);
                c.A2 = 0;
                c.A0 = ram.ReadU32(c.S0 + 0xA4);
                c.A1 = ram.ReadU16(c.S1 + 0x18);
                c.V0 = 0x1000;
                // Sets sub-record+0x20 to 0x1000 before the call. func_8003B27C gets the object,
                // the sub-record halfword at +0x18, and 0. Its V0 is stored at sub-record+0x2C,
                // which the vector code below reads through at +0x14/+0x18/+0x1C.
                ram.WriteU32(c.S1 + 0x20, c.V0);
                c.RA = 0x8001421C;
                MediEvil_game.func_8003B27C(c, m);
                ram.WriteU32(c.S1 + 0x2C, c.V0);
            }

            c.V0 = 0x1F800000;
            c.V0 = ram.ReadU32(c.V0 + 0xA4);
            c.V0 = ram.ReadU8(c.V0 + 0x5C);
            // Turns byte +0x5C into a table index: subtract 1, sign-extend from 8 bits, then
            // compare unsigned against 15. Bytes 1..15 give indexes 0..14. Byte 0 becomes −1,
            // which is huge unsigned, so the lookup is skipped.
            c.V0 = c.V0 - 0x1;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = (uint)(c.V1 < 0xF ? 1 : 0);
            bool inTable = c.V0 != 0;
            c.V0 = 0x80010000;
            if (inTable)
            {
                // The table starts at 0x800100F0 with 4-byte entries. The address read from it
                // selects a case below.
                c.V0 = c.V0 + 0xF0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = ram.ReadU32(c.V1);
                // Each active case advances sub-record+0x24 and +0x26 by fixed steps and masks
                // them to 12 bits (0..4095). It then writes +0x28 and +0x2A as the new values plus
                // fixed offsets, also masked.
                switch (c.V0)
                {
                    case 0x80014268:
                        c.V0 = ram.ReadU16(c.S1 + 0x24);
                        c.V1 = ram.ReadU16(c.S1 + 0x26);
                        // Example: +0x24 = 0xFF0 becomes 0xFF0 + 0x44 = 0x1034, masked to 0x034.
                        // Then +0x28 = (0x034 + 0x2D) & 0xFFF = 0x061.
                        c.V0 = c.V0 + 0x44;
                        c.V0 = c.V0 & 0xFFF;
                        c.V1 = c.V1 + 0x88;
                        ram.WriteU16(c.S1 + 0x24, (ushort)c.V0);
                        c.A0 = c.V0;
                        c.V1 = c.V1 & 0xFFF;
                        c.A0 = c.A0 + 0x2D;
                        ram.WriteU16(c.S1 + 0x26, (ushort)c.V1);
                        c.V0 = c.V1;
                        c.A0 = c.A0 & 0xFFF;
                        c.V0 = c.V0 + 0x1B;
                        c.V0 = c.V0 & 0xFFF;
                        ram.WriteU16(c.S1 + 0x28, (ushort)c.A0);
                        ram.WriteU16(c.S1 + 0x2A, (ushort)c.V0);
                        break;
                    case 0x800142A0:
                    {
                        c.V0 = ram.ReadU16(c.S1 + 0x24);
                        c.V1 = ram.ReadU16(c.S1 + 0x26);
                        c.V0 = c.V0 + 0x44;
                        c.V0 = c.V0 & 0xFFF;
                        c.V1 = c.V1 + 0x111;
                        ram.WriteU16(c.S1 + 0x24, (ushort)c.V0);
                        c.A0 = c.V0;
                        c.V1 = c.V1 & 0xFFF;
                        c.A0 = c.A0 + 0x44;
                        ram.WriteU16(c.S1 + 0x26, (ushort)c.V1);
                        c.V0 = c.V1;
                        c.A0 = c.A0 & 0xFFF;
                        c.V0 = c.V0 + 0x22;
                        c.V0 = c.V0 & 0xFFF;
                        ram.WriteU16(c.S1 + 0x28, (ushort)c.A0);
                        ram.WriteU16(c.S1 + 0x2A, (ushort)c.V0);
                        c.RA = 0x800142E4;
                        // The V0 returned here drives the check below.
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = 0x88880000;
                        c.V1 = c.V1 | 0x8889;
                        long quotient = (long)(int)c.V0 * (int)c.V1;
                        c.LO = (uint)quotient;
                        c.HI = (uint)(quotient >> 32);
                        c.V1 = (uint)((int)c.V0 >> 31);
                        c.T2 = c.HI;
                        c.A0 = c.T2 + c.V0;
                        c.A0 = (uint)((int)c.A0 >> 4);
                        // Computes A0 = V0 / 30 with the same multiply-high method, then V1 = A0 ×
                        // 15 × 2. V1 equals V0 only when V0 is an exact multiple of 30, for
                        // example 60 but not 61.
                        c.A0 = c.A0 - c.V1;
                        c.V1 = c.A0 << 4;
                        c.V1 = c.V1 - c.A0;
                        c.V1 = c.V1 << 1;
                        // A0 = 0x85 is loaded before the test so that it is already the first
                        // argument if func_80048548 is called with A1 = 1.
                        c.A0 = 0x85;
                        if (c.V0 == c.V1)
                        {
                            c.A1 = 1;
                            c.RA = 0x800143A4;
                            MediEvil_game.func_80048548(c, m);
                        }
                        break;
                    }
                    case 0x80014320:
                    {
                        c.V0 = ram.ReadU16(c.S1 + 0x24);
                        c.V1 = ram.ReadU16(c.S1 + 0x26);
                        c.V0 = c.V0 + 0x88;
                        c.V0 = c.V0 & 0xFFF;
                        c.V1 = c.V1 + 0x222;
                        ram.WriteU16(c.S1 + 0x24, (ushort)c.V0);
                        c.A0 = c.V0;
                        c.V1 = c.V1 & 0xFFF;
                        c.A0 = c.A0 + 0x88;
                        ram.WriteU16(c.S1 + 0x26, (ushort)c.V1);
                        c.V0 = c.V1;
                        c.A0 = c.A0 & 0xFFF;
                        c.V0 = c.V0 + 0x44;
                        c.V0 = c.V0 & 0xFFF;
                        ram.WriteU16(c.S1 + 0x28, (ushort)c.A0);
                        ram.WriteU16(c.S1 + 0x2A, (ushort)c.V0);
                        c.RA = 0x80014364;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V1 = 0xEA0E0000;
                        c.V1 = c.V1 | 0xA0EB;
                        long quotient = (long)(int)c.V0 * (int)c.V1;
                        c.LO = (uint)quotient;
                        c.HI = (uint)(quotient >> 32);
                        c.V1 = (uint)((int)c.V0 >> 31);
                        c.T2 = c.HI;
                        c.A0 = c.T2 + c.V0;
                        c.A0 = (uint)((int)c.A0 >> 5);
                        c.A0 = c.A0 - c.V1;
                        // Here the quotient is V0 / 35, and V1 = (A0 × 9) × 4 − A0 = 35 × A0. So
                        // func_80048548(0x82, 1) runs only on multiples of 35.
                        c.V1 = c.A0 << 3;
                        c.V1 = c.V1 + c.A0;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 - c.A0;
                        c.A0 = 0x82;
                        if (c.V0 == c.V1)
                        {
                            c.A1 = 1;
                            c.RA = 0x800143A4;
                            MediEvil_game.func_80048548(c, m);
                        }
                        break;
                    }
                    case 0x800143AC:
                        c.V0 = ram.ReadU16(c.S1 + 0x24);
                        c.V1 = ram.ReadU16(c.S1 + 0x26);
                        c.V0 = c.V0 + 0x22;
                        c.V0 = c.V0 & 0xFFF;
                        c.V1 = c.V1 + 0x88;
                        ram.WriteU16(c.S1 + 0x24, (ushort)c.V0);
                        c.A0 = c.V0;
                        c.V1 = c.V1 & 0xFFF;
                        c.A0 = c.A0 + 0x22;
                        ram.WriteU16(c.S1 + 0x26, (ushort)c.V1);
                        c.V0 = c.V1;
                        c.A0 = c.A0 & 0xFFF;
                        c.V0 = c.V0 + 0x11;
                        c.V0 = c.V0 & 0xFFF;
                        ram.WriteU16(c.S1 + 0x28, (ushort)c.A0);
                        ram.WriteU16(c.S1 + 0x2A, (ushort)c.V0);
                        break;
                    // A matching entry with no work: the angles stay unchanged.
                    case 0x800143EC:
                        break;
                    default:
                        // An unmatched table entry is called as a routine address, and this method
                        // returns at once, skipping everything below.
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }

            // The state word at sub-record+4 selects the path. Value 1 runs the one-time sequence;
            // any other value posts the event block.
            c.V0 = ram.ReadU32(c.S1 + 0x4);
            c.A1 = 1;
            if (c.V0 != c.A1)
            {
                c.V0 = 0x1F800000;
                c.A0 = ram.ReadU32(c.V0 + 0xA4);
                c.V1 = (uint)(sbyte)ram.ReadU8(c.A0 + 0x5C);
                c.V0 = 0xB;
                // A sign-extended byte +0x5C of 11 suppresses the event block.
                bool skipEvent = c.V1 == c.V0;
                c.V1 = 0x800F0000;
                if (!skipEvent)
                {
                    // Fills the block at 0x800F170C: +0 = 1, +4 = signed halfword object+0x5A,
                    // +0x10 = word at (word at object+8)+0x24, +0x14 = 0xEA7.
                    ram.WriteU32(c.V1 + 0x170C, c.A1);
                    c.V0 = (uint)(short)ram.ReadU16(c.A0 + 0x5A);
                    c.V1 = c.V1 + 0x170C;
                    ram.WriteU32(c.V1 + 0x4, c.V0);
                    c.V0 = ram.ReadU32(c.A0 + 0x8);
                    c.A0 = ram.ReadU32(c.V0 + 0x24);
                    c.V0 = 0xEA7;
                    ram.WriteU16(c.V1 + 0x14, (ushort)c.V0);
                    ram.WriteU32(c.V1 + 0x10, c.A0);
                }
            }
            else
            {
                c.V0 = 0x1F800000;
                c.V0 = ram.ReadU32(c.S5 + 0x10);
                c.A0 = 0x80020000;
                // Runs the sequence only while word S5+0x10 is zero.
                if (c.V0 == 0)
                {
                    // A0 = 0x80020000 − 0x5468 = 0x8001AB98.
                    c.A0 = c.A0 - 0x5468;
                    c.A1 = 0;
                    c.RA = 0x80014418;
                    MediEvil_game.func_80064148(c, m);
                    c.A0 = 0xA9A0;
                    c.A1 = 0xC000;
                    c.A2 = 0;
                    c.S0 = 0x1F800000;
                    c.A3 = ram.ReadU32(c.S0 + 0xA4);
                    c.V0 = 2;
                    // Mode 2 at S5+0xC arms the counter check at the end. Clearing sub-record+4
                    // means the next call no longer sees state 1.
                    ram.WriteU32(c.S5 + 0xC, c.V0);
                    ram.WriteU32(c.S1 + 0x4, 0x0);
                    c.V0 = ram.ReadU32(c.A3 + 0x50);
                    c.V1 = 0xFFFFFFFD;
                    // The mask 0xFFFFFFFD clears only bit 1 (value 2) of object+0x50.
                    c.V0 = c.V0 & c.V1;
                    ram.WriteU32(c.A3 + 0x50, c.V0);
                    c.RA = 0x8001444C;
                    // Called with A0 = 0xA9A0, A1 = 0xC000, A2 = 0 and A3 = the object pointer.
                    MediEvil_game.func_8004E730(c, m);
                    c.A0 = 0xD;
                    c.A1 = 1;
                    c.RA = 0x80014458;
                    MediEvil_game.func_80046D74(c, m);
                    c.A0 = 0x86;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    // The zero at SP+0x10 is the fifth argument, passed on the stack. The register
                    // arguments are 0x86, 0, 0, 0.
                    ram.WriteU32(c.SP + 0x10, 0x0);
                    c.RA = 0x80014470;
                    MediEvil_game.func_80066E28(c, m);
                    c.A0 = 0x85;
                    c.A1 = 0;
                    c.A3 = c.A1;
                    c.A2 = ram.ReadU32(c.S0 + 0xA4);
                    c.V0 = 0x2D0;
                    // Sub-record+0x10 is set to 0x2D0 between the two func_80066E28 calls. The
                    // second call gets 0x85, 0, object+0x24, 0.
                    ram.WriteU16(c.S1 + 0x10, (ushort)c.V0);
                    ram.WriteU32(c.SP + 0x10, 0x0);
                    c.A2 = c.A2 + 0x24;
                    c.RA = 0x80014494;
                    MediEvil_game.func_80066E28(c, m);

                    // Walks a circular list whose head node is at 0x800EE884, following the word
                    // at +4 until it returns to the head. A head that points to itself means the
                    // list is empty and nothing is visited.
                    c.V0 = 0x800F0000;
                    c.V0 = c.V0 - 0x177C;
                    c.S0 = ram.ReadU32(c.V0 + 0x4);
                    if (c.S0 != c.V0)
                    {
                        // IsFlaggedEntity compares against S4 (type 0xE) and S3 (type 0x35), so
                        // both must be set before the loop.
                        c.S4 = 0xE;
                        c.S3 = 0x35;
                        c.S2 = c.V0;
                        do
                        {
                            // Polls pending interrupts once per node so long walks still service
                            // them.
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            if (IsFlaggedEntity(c, ram))
                            {
                                // Sets bit 0x8000 in the entity word at +0x4C, then calls
                                // func_80042A34 with A1 = 0xFFFFFFFE. A0 is the entity, already
                                // set by IsFlaggedEntity.
                                c.V0 = ram.ReadU32(c.S0 + 0x4C);
                                c.A1 = 0xFFFFFFFE;
                                c.V0 = c.V0 | 0x8000;
                                ram.WriteU32(c.S0 + 0x4C, c.V0);
                                c.RA = 0x8001450C;
                                MediEvil_game.func_80042A34(c, m);
                            }
                            // The next pointer is read after the call, so a callee that rewrites
                            // this node's +4 changes where the walk goes.
                            c.S0 = ram.ReadU32(c.S0 + 0x4);
                        } while (c.S0 != c.S2);
                    }

                    // Same walk over the list headed at 0x800EE7EC, but matches call func_8004847C
                    // with A1 = 3.
                    c.V0 = 0x800F0000;
                    c.V0 = c.V0 - 0x1814;
                    c.S0 = ram.ReadU32(c.V0 + 0x4);
                    if (c.S0 != c.V0)
                    {
                        c.S4 = 0xE;
                        c.S3 = 0x35;
                        c.S2 = c.V0;
                        do
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            if (IsFlaggedEntity(c, ram))
                            {
                                c.V0 = ram.ReadU32(c.S0 + 0x4C);
                                c.A1 = 3;
                                c.V0 = c.V0 | 0x8000;
                                ram.WriteU32(c.S0 + 0x4C, c.V0);
                                c.RA = 0x80014594;
                                MediEvil_game.func_8004847C(c, m);
                            }
                            c.S0 = ram.ReadU32(c.S0 + 0x4);
                        } while (c.S0 != c.S2);
                    }

                    c.V0 = 0x800F0000;
                    // Follows a chain of pointers: the word at 0x800EEE7C, then its +0x54, to a
                    // descriptor. The descriptor holds a record count halfword at +8 and the array
                    // base at +0xC.
                    c.V0 = ram.ReadU32(c.V0 - 0x1184);
                    c.V0 = ram.ReadU32(c.V0 + 0x54);
                    c.A0 = ram.ReadU16(c.V0 + 0x8);
                    c.V0 = ram.ReadU32(c.V0 + 0xC);
                    c.V1 = c.A0;
                    // Visits exactly count records. A0 starts at count−1 and the loop breaks after
                    // the record where A0 is 0. Count 3 handles three records. Count 0 skips the
                    // loop.
                    c.A0 = c.A0 - 1;
                    if (c.V1 != 0)
                    {
                        c.T1 = 0xE;
                        c.T0 = 0x35;
                        c.A3 = 0x10;
                        c.A2 = 0x8;
                        c.A1 = 0x9;
                        // V1 points at each record's +0x28 flag word. V1−0x24 is the type halfword
                        // at +4 and V1−0x22 the subtype byte at +6.
                        c.V1 = c.V0 + 0x28;
                        while (true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = ram.ReadU16(c.V1 - 0x24);
                            bool flagged = c.V0 == c.T1;
                            // The same match rule as IsFlaggedEntity: type 0xE, or type 0x35 with
                            // subtype 0x10, 0x8 or 0x9.
                            if (!flagged && c.V0 == c.T0)
                            {
                                c.V0 = ram.ReadU8(c.V1 - 0x22);
                                flagged = c.V0 == c.A3 || c.V0 == c.A2 || c.V0 == c.A1;
                            }
                            if (flagged)
                            {
                                c.V0 = ram.ReadU32(c.V1);
                                // Matching records only get bit 0 set; no routine is called.
                                c.V0 = c.V0 | 0x1;
                                ram.WriteU32(c.V1, c.V0);
                            }
                            // Records are 0x40 bytes apart.
                            c.V1 = c.V1 + 0x40;
                            c.V0 = c.A0;
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.A0 = c.A0 - 1;
                        }
                        c.A0 = c.A0 - 1;
                    }
                }
            }

            c.V0 = (uint)(short)ram.ReadU16(c.S1 + 0x6A);
            c.A1 = c.SP + 0x18;
            // The position update runs only while signed halfword sub-record+0x6A is above zero.
            if ((int)c.V0 > 0)
            {
                // Builds a three-halfword vector (0, 0, sub-record+0x1E shifted right by 1) at
                // SP+0x18.
                ram.WriteU16(c.SP + 0x18, (ushort)0);
                ram.WriteU16(c.SP + 0x1A, (ushort)0);
                c.V0 = ram.ReadU16(c.S1 + 0x1E);
                c.V0 = c.V0 >> 1;
                ram.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                c.A0 = ram.ReadU32(c.S1 + 0x2C);
                c.A2 = c.S1 + 0x50;
                c.RA = 0x800146B8;
                // First call: A0 = word sub-record+0x2C, A1 = SP+0x18, output A2 =
                // sub-record+0x50.
                MediEvil_game.func_800A4880(c, m);
                c.V1 = ram.ReadU32(c.S1 + 0x2C);
                c.V0 = ram.ReadU32(c.S1 + 0x50);
                c.V1 = ram.ReadU32(c.V1 + 0x14);
                // Adds the words at (sub-record+0x2C)+0x14, +0x18 and +0x1C to the three outputs
                // at +0x50, +0x54 and +0x58.
                c.V0 = c.V0 + c.V1;
                c.V1 = ram.ReadU32(c.S1 + 0x2C);
                c.A1 = c.S1 + 0x34;
                ram.WriteU32(c.S1 + 0x50, c.V0);
                c.V0 = ram.ReadU32(c.S1 + 0x54);
                c.V1 = ram.ReadU32(c.V1 + 0x18);
                c.S0 = c.SP + 0x20;
                c.V0 = c.V0 + c.V1;
                c.V1 = ram.ReadU32(c.S1 + 0x2C);
                c.A2 = c.S0;
                ram.WriteU32(c.S1 + 0x54, c.V0);
                c.V0 = ram.ReadU32(c.S1 + 0x58);
                c.V1 = ram.ReadU32(c.V1 + 0x1C);
                c.A0 = ram.ReadU32(c.S1 + 0x2C);
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.S1 + 0x58, c.V0);
                c.RA = 0x8001470C;
                // Second call uses sub-record+0x34 as input and writes to SP+0x20. The same three
                // offsets are then added to that result.
                MediEvil_game.func_800A4880(c, m);
                c.A0 = c.S1 + 0x3C;
                c.V1 = ram.ReadU32(c.S1 + 0x2C);
                c.V0 = ram.ReadU32(c.SP + 0x20);
                c.V1 = ram.ReadU32(c.V1 + 0x14);
                c.A1 = c.S0;
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.SP + 0x20, c.V0);
                c.V1 = ram.ReadU32(c.S1 + 0x2C);
                c.V0 = ram.ReadU32(c.SP + 0x24);
                c.V1 = ram.ReadU32(c.V1 + 0x18);
                c.A2 = 0x800E0000;
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.SP + 0x24, c.V0);
                c.V1 = ram.ReadU32(c.S1 + 0x2C);
                c.V0 = ram.ReadU32(c.SP + 0x28);
                c.V1 = ram.ReadU32(c.V1 + 0x1C);
                c.A2 = c.A2 - 0x78B4;
                c.V0 = c.V0 + c.V1;
                ram.WriteU32(c.SP + 0x28, c.V0);
                c.RA = 0x8001475C;
                // Called with A0 = sub-record+0x3C, A1 = the vector at SP+0x20, and A2 =
                // 0x800D874C.
                MediEvil_game.func_800A0C3C(c, m);
                // Copies the three stack words over sub-record+0x50..0x58, replacing what was
                // stored there after the first call.
                c.V0 = ram.ReadU32(c.SP + 0x20);
                ram.WriteU32(c.S1 + 0x50, c.V0);
                c.V0 = ram.ReadU32(c.SP + 0x24);
                ram.WriteU32(c.S1 + 0x54, c.V0);
                c.V0 = ram.ReadU32(c.SP + 0x28);
                ram.WriteU32(c.S1 + 0x58, c.V0);
            }

            c.A0 = c.S1 + 0x5C;
            c.RA = 0x80014788;
            // Always runs, with A0 = sub-record+0x5C.
            MediEvil_game.func_8008C830(c, m);
            c.V1 = ram.ReadU32(c.S5 + 0xC);
            c.V0 = 0x2;
            c.S0 = 0x1F800000;
            bool clearTimer = true;
            // The counter runs only in mode 2, which the one-time sequence sets.
            if (c.V1 == c.V0)
            {
                c.A3 = ram.ReadU32(c.S0 + 0xA4);
                c.A0 = 0x4;
                c.A2 = c.A3 + 0x10;
                c.A1 = ram.ReadU32(c.A3 + 0x8C);
                c.A3 = c.A3 + 0x24;
                c.A1 = c.A1 + 0x28;
                c.RA = 0x800147B4;
                // Arguments: A0 = 4, A1 = word object+0x8C plus 0x28, A2 = object+0x10, A3 =
                // object+0x24.
                MediEvil_game.func_80048DB8(c, m);
                if (c.V0 != 0)
                {
                    c.V0 = ram.ReadU32(c.S0 + 0xA4);
                    c.V0 = ram.ReadU32(c.V0 + 0x8C);
                    c.V1 = ram.ReadU32(c.V0 + 0x48);
                    c.V0 = 0x220000;
                    c.V1 = ram.ReadU32(c.V1 + 0x4);
                    c.V0 = c.V0 | 0x5510;
                    // Unsigned test: is the word at (word (word object+0x8C)+0x48)+4 greater than
                    // 0x225510?
                    c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        clearTimer = false;
                        c.V0 = ram.ReadU16(c.S1 + 0x12);
                        c.V0 = c.V0 + 0x1;
                        ram.WriteU16(c.S1 + 0x12, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // The counter at sub-record+0x12 counts consecutive passing calls.
                        // Starting from 0, the 121st pass (0x79) resets it to 0 and dispatches.
                        c.V0 = (uint)((int)c.V0 < 0x79 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            ram.WriteU16(c.S1 + 0x12, (ushort)0);
                            c.RA = 0x80014814;
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80014844);
                        }
                    }
                }
            }
            if (clearTimer)
            {
                // Any failed condition on a call resets the counter, so the passes must be
                // unbroken.
                ram.WriteU16(c.S1 + 0x12, (ushort)0);
            }

            // Restores the callee-saved registers and releases the frame.
            c.RA = ram.ReadU32(c.SP + 0x48);
            c.S5 = ram.ReadU32(c.SP + 0x44);
            c.S4 = ram.ReadU32(c.SP + 0x40);
            c.S3 = ram.ReadU32(c.SP + 0x3C);
            c.S2 = ram.ReadU32(c.SP + 0x38);
            c.S1 = ram.ReadU32(c.SP + 0x34);
            c.S0 = ram.ReadU32(c.SP + 0x30);
            c.SP = c.SP + 0x50;
        }

        // Checks the entity at S0 against type S4, or type S3 with subtype 0x10, 0x8 or 0x9.
        private static bool IsFlaggedEntity(CpuContext c, PSMemory ram)
        {
            // The entity's descriptor pointer is at +0xC, with the type halfword at +4 and the
            // subtype byte at +6.
            c.V1 = ram.ReadU32(c.S0 + 0xC);
            c.V0 = ram.ReadU16(c.V1 + 0x4);
            // Leaves the entity in A0 as the first argument for the routine the caller runs on a
            // match.
            c.A0 = c.S0;
            if (c.V0 == c.S4)
            {
                return true;
            }
            // V0 and V1 are overwritten along every path, so callers must not expect them kept.
            bool isGroup = c.V0 == c.S3;
            c.V0 = 0x10;
            if (!isGroup)
            {
                return false;
            }
            c.V1 = ram.ReadU8(c.V1 + 0x6);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x8;
                return true;
            }
            c.V0 = 0x8;
            if (c.V1 == c.V0)
            {
                c.V0 = 0x9;
                return true;
            }
            c.V0 = 0x9;
            return c.V1 == c.V0;
        }
    }
}
