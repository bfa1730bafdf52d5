/*
 * Tests a list of points against objects in a linked list and records which box-shaped record of
 * an object holds each point, returning the number of hits in V0. For each point, the list at
 * 0x800EE884 is walked. An object is skipped if flag 0x10 is set at +0x50 or if its address equals
 * the word at 0x1F8000A4; otherwise it must lie within a squared-distance limit. Each qualifying
 * object's 0x60-byte records are then tested: func_8003B27C supplies a matrix and offset, the GTE
 * moves the point into that frame, and the result is checked against the record's bounds. Hits
 * become 0x1C-byte entries in the output buffer, and the fourth argument decides whether the
 * search goes on with the next point or stops at the first hit.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Arguments: A0 is the point count. A1 is the first point, with three 32-bit coordinates
        /// at +0, +4 and +8 and a stride of 0x10. A2 is the output buffer and A3 the mode. With
        /// mode 1 each point yields at most one entry. Any other mode returns right after the first
        /// hit, so the result is then 0 or 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80039AAC(CpuContext c, IMemory m)
        {
            // The memory interface is cast to PSMemory, so a non-null IMemory of another type
            // makes this cast throw.
            var mem = (PSMemory)m;

            // Frame layout: SP+0x10 holds the point index and SP+0x14 the hit count. SP+0x18 to
            // SP+0x28 spill temporaries across calls, and SP+0x30 to SP+0x54 hold the saved
            // registers that are restored at L4.
            c.SP -= 0x58u;

            // T3 walks the points and T0 walks the output entries; both pointers are advanced in
            // place rather than indexed.
            c.T3 = c.A1;
            c.T0 = c.A2;

            // RA, FP and S0 to S7 are saved here and reloaded at L4, so callers get them back
            // unchanged even though S0 to S7 and FP are reused as loop state.
            mem.WriteU32(c.SP + 0x54u, c.RA);
            mem.WriteU32(c.SP + 0x50u, c.FP);
            mem.WriteU32(c.SP + 0x4Cu, c.S7);
            mem.WriteU32(c.SP + 0x48u, c.S6);
            mem.WriteU32(c.SP + 0x44u, c.S5);
            mem.WriteU32(c.SP + 0x40u, c.S4);
            mem.WriteU32(c.SP + 0x3Cu, c.S3);
            mem.WriteU32(c.SP + 0x38u, c.S2);
            mem.WriteU32(c.SP + 0x34u, c.S1);
            mem.WriteU32(c.SP + 0x30u, c.S0);
            // A0 is parked in the caller's first argument slot because A0 is later reused for call
            // arguments; the outer loop rereads the point count from SP+0x58 on every pass.
            mem.WriteU32(c.SP + 0x58u, c.A0);
            // The point index and the hit count both start at zero; the count at SP+0x14 is what
            // L4 returns in V0.
            mem.WriteU32(c.SP + 0x10u, 0u);
            mem.WriteU32(c.SP + 0x14u, 0u);

            // With a count of zero the loops are skipped entirely and the function returns 0 hits.
            if (c.A0 == 0u)
            {
                mem.WriteU32(c.SP + 0x64u, c.A3);
                goto L4;
            }

            // The mode goes to SP+0x64, the fourth argument slot, so it survives the calls that
            // overwrite A3; it is compared with 1 after each hit.
            mem.WriteU32(c.SP + 0x64u, c.A3);
            // T2 is 0x1F800060, a 0x12-byte 3×3 matrix of 16-bit entries that is filled for each
            // record and loaded into the GTE.
            c.V0 = 0x1F800000u;
            c.T2 = c.V0 + 0x60u;

            // T1 is 0x800F39C4. Its halves at +0, +8 and +0x10 are the diagonal of a row-major 3×3
            // of 16-bit entries and receive the computed quotient before func_800A4F4C is called
            // with T1 and T2.
            c.T8 = 0x800F0000u;
            c.T1 = c.T8 + 0x39C4u;
            // S6 points at the z word of the current point, so S6-4 is y and T3 is x; both
            // pointers step together.
            c.S6 = c.T3 + 8u;

            // Outer loop over points; each pass starts a fresh walk of the object list.
            // Interrupts.Poll is called at the head of every loop body in this method.
            while (true)
            {
                Interrupts.Poll(c, m);

                // The list head sits at 0x800EE884, and its +4 word is the first node. The walk
                // ends when a node's +4 link leads back to the head address itself, which is the
                // sentinel compared at L2.
                c.T9 = 0x800F0000u;
                c.T9 = c.T9 - 0x177Cu;
                c.S2 = mem.ReadU32(c.T9 + 4u);
                c.T8 = 0x800F0000u;
                goto L2;

            L0:
                Interrupts.Poll(c, m);
                // Objects whose +0x50 word has bit 0x10 set are skipped without any distance test.
                c.V0 = mem.ReadU32(c.S2 + 0x50u);
                c.V0 = c.V0 & 0x10u;
                if (c.V0 == 0u)
                {
                    // The object whose address is stored at 0x1F8000A4 is excluded as well.
                    c.V0 = 0x1F800000u;
                    c.V0 = mem.ReadU32(c.V0 + 0xA4u);

                    if (c.S2 != c.V0)
                    {
                        // Computes the squared distance between the point and the object position
                        // at +0x24, +0x28 and +0x2C. Each product is formed in 64 bits, but only
                        // its low 32 bits (LO) are kept, and the three are summed with 32-bit
                        // wraparound.
                        c.V0 = mem.ReadU32(c.T3);
                        c.V1 = mem.ReadU32(c.S2 + 0x24u);
                        c.V0 = c.V0 - c.V1;
                        var pL0B = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)pL0B;
                        c.HI = (uint)((ulong)pL0B >> 32);

                        c.V0 = mem.ReadU32(c.S6 - 0x4u);
                        c.V1 = mem.ReadU32(c.S2 + 0x28u);
                        c.A1 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        var pL1B = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)pL1B;
                        c.HI = (uint)((ulong)pL1B >> 32);

                        c.V1 = mem.ReadU32(c.S2 + 0x2Cu);
                        c.V0 = mem.ReadU32(c.S6);
                        c.A0 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        var pL2B = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)pL2B;
                        c.HI = (uint)((ulong)pL2B >> 32);

                        // The limit is the word at +0x54 of the structure pointed to by the
                        // object's +8 field; it is compared directly with the summed squares.
                        c.V1 = mem.ReadU32(c.S2 + 0x8u);
                        c.V1 = mem.ReadU32(c.V1 + 0x54u);
                        c.V0 = c.A1 + c.A0;
                        c.S0 = c.LO;
                        c.V0 = c.V0 + c.S0;
                        c.V0 = c.V0 - c.V1;

                        // The test is sum minus limit taken as signed, so equality counts as
                        // inside. For example, offsets 3, 4 and 0 give 9+16+0 = 25: a limit of 25
                        // gives 0 and passes, 26 gives -1 and passes, and 24 gives 1 and fails.
                        if ((int)c.V0 <= 0)
                        {
                            // The object's +0x7C field points to a block that holds the 16-bit
                            // record count at +0x30 and the record array pointer at +0x4; FP
                            // starts at the first 0x60-byte record.
                            c.V0 = mem.ReadU32(c.S2 + 0x7Cu);
                            c.V1 = mem.ReadU16(c.V0 + 0x30u);
                            c.FP = mem.ReadU32(c.V0 + 0x4u);

                            // An object with zero records contributes nothing, and the walk moves
                            // to its successor.
                            if (c.V1 == 0u)
                            {
                                c.S4 = 0u;
                            }
                            else
                            {
                                // S4 counts records and S7 is the byte offset S4*0x60. A3 =
                                // 0x800EE62C receives the transformed point. S5 = T0+0x18
                                // addresses the current output entry from its end, so S5-0x14 is
                                // entry+4.
                                c.S4 = 0u;
                                c.V0 = 0x800F0000u;
                                c.A3 = c.V0 - 0x19D4u;
                                c.S7 = c.S4;
                                c.S5 = c.T0 + 0x18u;

                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    // A record is tested only when its +0x4E flags have bit 0
                                    // clear and bit 1 set. If bit 0 is set, or both bits are
                                    // clear, control skips to the next record.
                                    c.V1 = mem.ReadU16(c.FP + 0x4Eu);
                                    c.V0 = c.V1 & 0x1u;

                                    if (c.V0 != 0u)
                                    {
                                        c.V0 = c.V1 & 0x2u;
                                    }
                                    else
                                    {
                                        c.V0 = c.V1 & 0x2u;
                                        if (c.V0 == 0u)
                                        {
                                            c.A0 = c.S2;
                                        }
                                        else
                                        {
                                            // func_8003B27C is called with the object, the record
                                            // index and 1. Its V0 is used as a pointer to a 3×3
                                            // matrix of 16-bit entries, followed by offsets read
                                            // at +0x14, +0x18 and +0x1C. A3 and T0 to T3 are
                                            // spilled around the call because the callee may
                                            // overwrite these temporaries.
                                            c.A0 = c.S2;
                                            c.A1 = c.S4 & 0xFFFFu;
                                            c.A2 = 0x1u;
                                            mem.WriteU32(c.SP + 0x18u, c.A3);
                                            mem.WriteU32(c.SP + 0x1Cu, c.T0);
                                            mem.WriteU32(c.SP + 0x20u, c.T1);
                                            mem.WriteU32(c.SP + 0x24u, c.T2);
                                            mem.WriteU32(c.SP + 0x28u, c.T3);
                                            c.RA = 0x80039C10u;
                                            func_8003B27C(c, m);
                                            c.S1 = c.V0;
                                            c.V0 = 0x1000u;
                                            c.V1 = mem.ReadU32(c.S2 + 0x7Cu);
                                            c.A3 = mem.ReadU32(c.SP + 0x18u);
                                            c.T0 = mem.ReadU32(c.SP + 0x1Cu);
                                            c.T1 = mem.ReadU32(c.SP + 0x20u);
                                            c.V1 = mem.ReadU32(c.V1 + 0x4u);
                                            c.T2 = mem.ReadU32(c.SP + 0x24u);
                                            // S3 becomes the record base (the same address FP
                                            // holds), read again through +0x7C after the call; the
                                            // bounds are read from it later.
                                            c.S3 = c.V1 + c.S7;
                                            // The object's half at +0x30, sign-extended, selects
                                            // the path. The value 0x1000 only transposes the
                                            // matrix into 0x1F800060; any other value goes through
                                            // the division and the two func_800A4F4C calls.
                                            c.V1 = (uint)(short)mem.ReadU16(c.S2 + 0x30u);
                                            c.T3 = mem.ReadU32(c.SP + 0x28u);

                                            if (c.V1 == c.V0)
                                            {
                                                c.V0 = 0x1F800000u;
                                            }
                                            else
                                            {
                                                // First the matrix is copied unchanged into
                                                // 0x1F800060, as four words and one half (0x12
                                                // bytes).
                                                c.V0 = 0x1F800000u;
                                                c.V1 = mem.ReadU32(c.S1);
                                                mem.WriteU32((uint)(c.V0 + 0x60u), c.V1);
                                                c.V0 = mem.ReadU32(c.S1 + 0x4u);
                                                mem.WriteU32(c.T2 + 0x4u, c.V0);
                                                c.V0 = mem.ReadU32(c.S1 + 0x8u);
                                                mem.WriteU32(c.T2 + 0x8u, c.V0);
                                                c.V0 = mem.ReadU32(c.S1 + 0xCu);
                                                mem.WriteU32(c.T2 + 0xCu, c.V0);
                                                c.V0 = mem.ReadU16(c.S1 + 0x10u);
                                                mem.WriteU16(c.T2 + 0x10u, (ushort)c.V0);
                                                // S0 is 0x1000000 divided by that half, as a signed
                                                // division run only when the value is nonzero. For
                                                // example, 0x800 gives 0x2000 and 0x2000 gives
                                                // 0x800, while 0x1000 would give 0x1000 and has
                                                // already taken the other path.
                                                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x30u);
                                                c.S0 = 0x1000000u;

                                                if (c.V0 != 0u)
                                                {
                                                    c.LO = (uint)((int)c.S0 / (int)c.V0);
                                                    c.HI = (uint)((int)c.S0 % (int)c.V0);
                                                }

                                                // The low half of S0 is written to the three
                                                // diagonal halves of the T1 block, then
                                                // func_800A4F4C runs with A0 = T1 and A1 = T2.
                                                c.S0 = c.LO;
                                                c.A0 = c.T1;
                                                c.A1 = c.T2;
                                                c.T8 = 0x800F0000u;
                                                mem.WriteU16((uint)(c.T8 + 0x39C4u), (ushort)c.S0);
                                                mem.WriteU16(c.T1 + 0x8u, (ushort)c.S0);
                                                mem.WriteU16(c.T1 + 0x10u, (ushort)c.S0);
                                                mem.WriteU32(c.SP + 0x18u, c.A3);
                                                mem.WriteU32(c.SP + 0x1Cu, c.T0);
                                                mem.WriteU32(c.SP + 0x20u, c.T1);
                                                mem.WriteU32(c.SP + 0x24u, c.T2);
                                                mem.WriteU32(c.SP + 0x28u, c.T3);
                                                c.RA = 0x80039CC0u;
                                                func_800A4F4C(c, m);
                                                // Transposes the 3×3 at 0x1F800060 in place: halves
                                                // 1 and 3, 2 and 6, and 5 and 7 are swapped, while
                                                // 0, 4 and 8 stay. Each pair is read before either
                                                // is written, so no entry is overwritten early.
                                                c.T9 = 0x1F800000u;
                                                c.T9 = c.T9 + 0x60u;
                                                c.T8 = 0x1F800000u;
                                                c.T8 = c.T8 + 0x60u;
                                                c.T4 = mem.ReadU16(c.T9 + 0x2u);
                                                c.T5 = mem.ReadU16(c.T9 + 0x6u);
                                                c.T6 = mem.ReadU16(c.T9 + 0x4u);
                                                c.T7 = mem.ReadU16(c.T9 + 0xCu);
                                                mem.WriteU16(c.T8 + 0x6u, (ushort)c.T4);
                                                mem.WriteU16(c.T8 + 0x2u, (ushort)c.T5);
                                                mem.WriteU16(c.T8 + 0xCu, (ushort)c.T6);
                                                mem.WriteU16(c.T8 + 0x4u, (ushort)c.T7);
                                                c.T4 = mem.ReadU16(c.T9 + 0xAu);
                                                c.T5 = mem.ReadU16(c.T9 + 0xEu);
                                                c.T6 = mem.ReadU16(c.T9);
                                                c.T7 = mem.ReadU16(c.T9 + 0x8u);
                                                mem.WriteU16(c.T8 + 0xEu, (ushort)c.T4);
                                                mem.WriteU16(c.T8 + 0xAu, (ushort)c.T5);
                                                mem.WriteU16(c.T8 + 0x0u, (ushort)c.T6);
                                                mem.WriteU16(c.T8 + 0x8u, (ushort)c.T7);
                                                c.T4 = mem.ReadU16(c.T9 + 0x10u);
                                                mem.WriteU16(c.T8 + 0x10u, (ushort)c.T4);
                                                // T1 and T2 are reloaded from the spill slots
                                                // because the call may change them. The diagonal is
                                                // then written again, and func_800A4F4C runs a
                                                // second time on the transposed buffer.
                                                c.T1 = mem.ReadU32(c.SP + 0x20u);
                                                c.T2 = mem.ReadU32(c.SP + 0x24u);
                                                c.T9 = 0x800F0000u;
                                                mem.WriteU16((uint)(c.T9 + 0x39C4u), (ushort)c.S0);
                                                c.A0 = c.T1;
                                                c.A1 = c.T2;
                                                mem.WriteU16(c.T1 + 0x8u, (ushort)c.S0);
                                                mem.WriteU16(c.T1 + 0x10u, (ushort)c.S0);
                                                c.RA = 0x80039D40u;
                                                func_800A4F4C(c, m);
                                                // All spilled temporaries are restored before
                                                // joining L1, which both matrix paths share.
                                                c.A3 = mem.ReadU32(c.SP + 0x18u);
                                                c.T0 = mem.ReadU32(c.SP + 0x1Cu);
                                                c.T1 = mem.ReadU32(c.SP + 0x20u);
                                                c.T2 = mem.ReadU32(c.SP + 0x24u);
                                                c.T3 = mem.ReadU32(c.SP + 0x28u);
                                                goto L1;
                                            }

                                            // Path for the value 0x1000: the matrix at S1 is
                                            // written transposed straight into 0x1F800060, with
                                            // the same swap pattern as the in-place transpose.
                                            c.T8 = 0x1F800000u;
                                            c.T8 = c.T8 + 0x60u;
                                            c.T4 = mem.ReadU16(c.S1 + 0x2u);
                                            c.T5 = mem.ReadU16(c.S1 + 0x6u);
                                            c.T6 = mem.ReadU16(c.S1 + 0x4u);
                                            c.T7 = mem.ReadU16(c.S1 + 0xCu);
                                            mem.WriteU16(c.T8 + 0x6u, (ushort)c.T4);
                                            mem.WriteU16(c.T8 + 0x2u, (ushort)c.T5);
                                            mem.WriteU16(c.T8 + 0xCu, (ushort)c.T6);
                                            mem.WriteU16(c.T8 + 0x4u, (ushort)c.T7);
                                            c.T4 = mem.ReadU16(c.S1 + 0xAu);
                                            c.T5 = mem.ReadU16(c.S1 + 0xEu);
                                            c.T6 = mem.ReadU16(c.S1);
                                            c.T7 = mem.ReadU16(c.S1 + 0x8u);
                                            mem.WriteU16(c.T8 + 0xEu, (ushort)c.T4);
                                            mem.WriteU16(c.T8 + 0xAu, (ushort)c.T5);
                                            mem.WriteU16(c.T8 + 0x0u, (ushort)c.T6);
                                            mem.WriteU16(c.T8 + 0x8u, (ushort)c.T7);
                                            c.T4 = mem.ReadU16(c.S1 + 0x10u);
                                            mem.WriteU16(c.T8 + 0x10u, (ushort)c.T4);
                                        // The point minus the offsets at S1+0x14, +0x18 and +0x1C
                                        // is stored as three halves at GP+0x50C to GP+0x510; each
                                        // result is truncated to 16 bits.
                                        L1:
                                            c.V1 = mem.ReadU16(c.T3);
                                            c.V0 = mem.ReadU16(c.S1 + 0x14u);
                                            c.V1 = c.V1 - c.V0;
                                            mem.WriteU16(c.GP + 0x50Cu, (ushort)c.V1);

                                            c.V1 = mem.ReadU16(c.S6 - 0x4u);
                                            c.V0 = mem.ReadU16(c.S1 + 0x18u);
                                            c.T9 = 0x1F800000u;
                                            c.V1 = c.V1 - c.V0;
                                            mem.WriteU16(c.GP + 0x50Eu, (ushort)c.V1);

                                            c.V1 = mem.ReadU16(c.S6);
                                            c.V0 = mem.ReadU16(c.S1 + 0x1Cu);
                                            c.T9 = c.T9 + 0x60u;
                                            c.V1 = c.V1 - c.V0;
                                            mem.WriteU16(c.GP + 0x510u, (ushort)c.V1);

                                            // The 0x14 bytes at 0x1F800060 are loaded into GTE
                                            // control registers 0 to 4, the matrix that MVMVA
                                            // uses.
                                            c.T4 = mem.ReadU32(c.T9);
                                            c.T5 = mem.ReadU32(c.T9 + 0x4u);
                                            Gte.WriteControl(0, c.T4, 0x80039DF4u);
                                            Gte.WriteControl(1, c.T5, 0x80039DF8u);
                                            c.T4 = mem.ReadU32(c.T9 + 0x8u);
                                            c.T5 = mem.ReadU32(c.T9 + 0xCu);
                                            c.T6 = mem.ReadU32(c.T9 + 0x10u);
                                            Gte.WriteControl(2, c.T4, 0x80039E08u);
                                            Gte.WriteControl(3, c.T5, 0x80039E0Cu);
                                            Gte.WriteControl(4, c.T6, 0x80039E10u);
                                            // GTE vector 0 is loaded from the two words at
                                            // 0x800EDAE0 and run through MVMVA. The results in
                                            // data registers 9 to 11 (IR1 to IR3) are stored as x,
                                            // y and z words at 0x800EE62C, the address A3 holds.
                                            c.T8 = 0x800F0000u;
                                            c.T8 = c.T8 - 0x2520u;
                                            var __v60 = mem.ReadU32(c.T8);
                                            Gte.Write(0, __v60);
                                            var __v61 = mem.ReadU32(c.T8 + 0x4u);
                                            Gte.Write(1, __v61);
                                            Gte.MvmvaOp(12, false, 0, 0, 3);
                                            c.T9 = 0x800F0000u;
                                            c.T9 = c.T9 - 0x19D4u;
                                            var __v67 = Gte.Read(9);
                                            mem.WriteU32(c.T9, __v67);
                                            var __v68 = Gte.Read(10);
                                            mem.WriteU32(c.T9 + 0x4u, __v68);
                                            var __v69 = Gte.Read(11);
                                            mem.WriteU32(c.T9 + 0x8u, __v69);
                                            c.T8 = 0x800F0000u;
                                            // Containment test with bounds inclusive at both ends:
                                            // x against the signed halves at record+0 and +0x20, y
                                            // against +0x2 and +0x12, and z against +0x4 and +0xC.
                                            // Any failed comparison falls through to the next
                                            // record.
                                            c.V0 = (uint)(short)mem.ReadU16(c.S3);
                                            c.V1 = mem.ReadU32(c.T8 - 0x19D4u);
                                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                            if (c.V0 == 0u)
                                            {
                                                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x20u);
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0u)
                                                {
                                                    c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x2u);
                                                    c.V1 = mem.ReadU32(c.A3 + 0x4u);
                                                    c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                                    if (c.V0 == 0u)
                                                    {
                                                        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x12u);
                                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                        if (c.V0 == 0u)
                                                        {
                                                            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x4u);
                                                            c.V1 = mem.ReadU32(c.A3 + 0x8u);
                                                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0xCu);
                                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                                if (c.V0 == 0u)
                                                                {
                                                                    // On a hit, entry+0 gets the object and +4 the
                                                                    // record index. +8, +0xC and +0x10 get the
                                                                    // transformed x, y and z, and the half at +0x18 gets
                                                                    // the low 16 bits of the point index; +0x14 is left
                                                                    // unwritten. The hit count at SP+0x14 is
                                                                    // incremented.
                                                                    mem.WriteU32(c.T0, c.S2);
                                                                    mem.WriteU32(c.S5 - 0x14u, c.S4);
                                                                    c.V0 = mem.ReadU32(c.T8 - 0x19D4u);
                                                                    mem.WriteU32(c.S5 - 0x10u, c.V0);
                                                                    c.T9 = mem.ReadU32(c.SP + 0x14u);
                                                                    c.V0 = mem.ReadU32(c.A3 + 0x4u);
                                                                    c.T9 = c.T9 + 0x1u;
                                                                    mem.WriteU32(c.SP + 0x14u, c.T9);
                                                                    mem.WriteU32(c.S5 - 0xCu, c.V0);
                                                                    c.V0 = mem.ReadU32(c.A3 + 0x8u);
                                                                    c.T8 = mem.ReadU16(c.SP + 0x10u);
                                                                    mem.WriteU16(c.S5, (ushort)c.T8);
                                                                    mem.WriteU32(c.S5 - 0x8u, c.V0);
                                                                    // Mode 1 jumps to L3, so this point's remaining
                                                                    // records and objects are not tested. Any other mode
                                                                    // returns at once with a count of 1, since that is
                                                                    // the first hit. T0 advances by 0x1C either way.
                                                                    c.T9 = mem.ReadU32(c.SP + 0x64u);
                                                                    c.V0 = 0x1u;
                                                                    if (c.T9 == c.V0)
                                                                    {
                                                                        c.T0 = c.T0 + 0x1Cu;
                                                                        goto L3;
                                                                    }
                                                                    c.T0 = c.T0 + 0x1Cu;
                                                                    goto L4;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Moves to the next record: the offset and index advance. The
                                    // loop ends once the index, compared unsigned, reaches the
                                    // count, which is reread from the object on every pass.
                                    c.S7 = c.S7 + 0x60u;
                                    c.V0 = mem.ReadU32(c.S2 + 0x7Cu);
                                    c.S4 = c.S4 + 0x1u;
                                    c.V0 = mem.ReadU16(c.V0 + 0x30u);
                                    c.V0 = (uint)(c.S4 < c.V0 ? 1 : 0);
                                    if (c.V0 == 0u)
                                    {
                                        break;
                                    }

                                    c.FP = c.FP + 0x60u;
                                }

                                c.FP = c.FP + 0x60u;
                            }
                        }
                    }
                }

                // Follows the node's +4 link to the next object.
                c.S2 = mem.ReadU32(c.S2 + 0x4u);
                c.T8 = 0x800F0000u;
            // L2 is also the first entry into the walk: if the head's first link is the head
            // address itself, the list is empty and the point goes straight to L3.
            L2:
                c.T8 = c.T8 - 0x177Cu;
                if (c.S2 != c.T8)
                {
                    goto L0;
                }

            L3:
                c.S6 = c.S6 + 0x10u;
                c.T3 = c.T3 + 0x10u;
                c.T9 = mem.ReadU32(c.SP + 0x10u);
                c.T8 = mem.ReadU32(c.SP + 0x58u);
                c.T9 = c.T9 + 0x1u;
                c.V0 = (uint)(c.T9 < c.T8 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }

                mem.WriteU32(c.SP + 0x10u, c.T9);
            }

            // The break skips the store at the bottom of the loop, so the final index is written
            // here on the exit path.
            mem.WriteU32(c.SP + 0x10u, c.T9);

        L4:
            c.V0 = mem.ReadU32(c.SP + 0x14u);
            c.RA = mem.ReadU32(c.SP + 0x54u);
            c.FP = mem.ReadU32(c.SP + 0x50u);
            c.S7 = mem.ReadU32(c.SP + 0x4Cu);
            c.S6 = mem.ReadU32(c.SP + 0x48u);
            c.S5 = mem.ReadU32(c.SP + 0x44u);
            c.S4 = mem.ReadU32(c.SP + 0x40u);
            c.S3 = mem.ReadU32(c.SP + 0x3Cu);
            c.S2 = mem.ReadU32(c.SP + 0x38u);
            c.S1 = mem.ReadU32(c.SP + 0x34u);
            c.S0 = mem.ReadU32(c.SP + 0x30u);
            c.SP += 0x58u;
            return;
        }
    }
}
