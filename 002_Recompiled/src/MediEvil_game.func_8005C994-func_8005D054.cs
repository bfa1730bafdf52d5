/*
 * Scans, relocates and tests game-data records in emulated memory; each method takes its arguments
 * from the CpuContext registers (A0–A3) and returns its result in V0, with every load and store
 * going through PSMemory. Two scanners share a cursor at GP+1512 and a 16-bit remaining count at
 * GP+1516, so repeated calls resume a 64-byte-stride search where the previous call stopped. Two
 * geometry routines return a squared distance or a 0/1 overlap verdict from three-component
 * integer vectors. Another routine checks a loaded buffer's header and turns its stored offsets
 * into addresses, and the last fills a result field in each entry of a fixed table by calling a
 * per-entry routine. Methods that call others save the S registers and RA in a stack frame below
 * SP and restore them before returning, since a callee may overwrite any other register.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Returns in V0 the next 64-byte record after the cursor at GP+1512 whose halfword at +4
        /// is 118 and whose byte at +6 equals the byte at GP+1518, or 0 once the count at GP+1516
        /// runs out. The cursor moves past every record examined, including a match, so the next
        /// call resumes after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005C994(CpuContext c, IMemory m)
        {
            PSMemory psMemory = (PSMemory)m;

            // The count is decremented before each record is examined, so a count of N examines N
            // records. With 3 it goes to 2, 1 and 0 across three records, and the fourth decrement
            // wraps to 65535, which ends the scan.
            c.V0 = psMemory.ReadU16(c.GP + 1516u);
            c.V1 = 65535u;
            c.V0 = c.V0 - 1u;
            psMemory.WriteU16(c.GP + 1516u, (ushort)(c.V0 & 65535u));
            c.V0 = c.V0 & 65535u;
            // A count of 0 wraps straight to 65535 and returns 0 without moving the cursor. The
            // count is left at 65535, so the cursor and count must be set again before a new scan.
            if (c.V0 == c.V1) {
                c.A2 = 118u;
                c.V0 = 0u;
            }
            else {
                c.A2 = 118u;
                // The key byte is read once before the loop, and A1 holds 65535, the wrapped value
                // that ends the loop.
                c.A0 = psMemory.ReadU8(c.GP + 1518u);
                c.A1 = c.V1;
                do {
                    Interrupts.Poll(c, m);
                    // V1 keeps the pointer from before the advance. That is the record tested and
                    // returned, while GP+1512 already points 64 bytes further on.
                    c.V0 = psMemory.ReadU32(c.GP + 1512u);
                    c.V1 = c.V0;
                    c.V0 = c.V0 + 64u;
                    psMemory.WriteU32(c.GP + 1512u, c.V0);
                    c.V0 = psMemory.ReadU16(c.V1 + 4u);
                    if (c.V0 == c.A2) {
                        c.V0 = psMemory.ReadU8(c.V1 + 6u);
                        if (c.V0 == c.A0) {
                            c.V0 = c.V1;
                            return;
                        }
                        c.V0 = c.V1;
                    }
                    // Reached on any mismatch. The count is re-read from memory rather than kept
                    // in a register.
                    c.V0 = psMemory.ReadU16(c.GP + 1516u);
                    c.V0 = c.V0 - 1u;
                    psMemory.WriteU16(c.GP + 1516u, (ushort)(c.V0 & 65535u));
                    c.V0 = c.V0 & 65535u;
                } while (c.V0 != c.A1);
                c.V0 = 0u;
            }
        }

        /// <summary>
        /// Same scan as func_8005C994 with one more condition: the word at +48 of the record must
        /// equal the caller's A0. Because A0 carries that argument, the key byte and the 65535 end
        /// value move to A1 and A2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005CA18(CpuContext c, IMemory m)
        {
            PSMemory psMemory = (PSMemory)m;

            c.V0 = psMemory.ReadU16(c.GP + 1516u);
            c.V1 = 65535u;
            c.V0 = c.V0 - 1u;
            psMemory.WriteU16(c.GP + 1516u, (ushort)(c.V0 & 65535u));
            c.V0 = c.V0 & 65535u;
            if (c.V0 == c.V1) {
                c.A3 = 118u;
                c.V0 = 0u;
            }
            else {
                c.A3 = 118u;
                c.A1 = psMemory.ReadU8(c.GP + 1518u);
                c.A2 = c.V1;
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = psMemory.ReadU32(c.GP + 1512u);
                    c.V1 = c.V0;
                    c.V0 = c.V0 + 64u;
                    psMemory.WriteU32(c.GP + 1512u, c.V0);
                    c.V0 = psMemory.ReadU16(c.V1 + 4u);
                    if (c.V0 == c.A3) {
                        c.V0 = psMemory.ReadU8(c.V1 + 6u);
                        if (c.V0 == c.A1) {
                            // Checked only after both the type halfword and the key byte match. A
                            // record that fails here still uses up one count and stays behind the
                            // cursor.
                            c.V0 = psMemory.ReadU32(c.V1 + 48u);
                            if (c.V0 == c.A0) {
                                c.V0 = c.V1;
                                return;
                            }
                            c.V0 = c.V1;
                        }
                    }
                    c.V0 = psMemory.ReadU16(c.GP + 1516u);
                    c.V0 = c.V0 - 1u;
                    psMemory.WriteU16(c.GP + 1516u, (ushort)(c.V0 & 65535u));
                    c.V0 = c.V0 & 65535u;
                } while (c.V0 != c.A2);
                c.V0 = 0u;
            }
        }

        /// <summary>
        /// Tests a segment from the point at A0 to the point at A1 (three 32-bit ints each) against
        /// the shape at A2, returning 1 in V0 when none of four axis tests separates them and 0
        /// otherwise. A2 holds a 3x3 matrix of signed halfwords at 0..16 (row stride 6 bytes), a
        /// centre as halfwords at 20, 24 and 28, and three extents as halfwords at 34, 36 and 38.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005CAAC(CpuContext c, IMemory m)
        {
            PSMemory psMemory = (PSMemory)m;
            // 88-byte frame: locals sit at SP+16..48, and S0–S6 and RA are saved at SP+56..84.
            c.SP = c.SP - 88u;
            psMemory.WriteU32(c.SP + 64u, c.S2);
            c.S2 = c.A0;
            psMemory.WriteU32(c.SP + 60u, c.S1);
            c.S1 = c.A1;
            psMemory.WriteU32(c.SP + 84u, c.RA);
            psMemory.WriteU32(c.SP + 80u, c.S6);
            psMemory.WriteU32(c.SP + 76u, c.S5);
            psMemory.WriteU32(c.SP + 72u, c.S4);
            psMemory.WriteU32(c.SP + 68u, c.S3);
            psMemory.WriteU32(c.SP + 56u, c.S0);
            // Computes d = P1 − P0 per component and keeps it at SP+24/28/32. Only the low 32 bits
            // of each square are kept (LO), so a component difference above 46340 in magnitude
            // overflows the sum.
            c.V1 = psMemory.ReadU32(c.S1);
            c.V0 = psMemory.ReadU32(c.S2);
            c.V1 = c.V1 - c.V0;
            {
                long mult_result = (long)(int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.S0 = c.A2;
            c.S4 = psMemory.ReadU16(c.S0 + 34u);
            c.S5 = psMemory.ReadU16(c.S0 + 36u);
            c.S6 = psMemory.ReadU16(c.S0 + 38u);
            psMemory.WriteU32(c.SP + 24u, c.V1);
            c.V0 = psMemory.ReadU32(c.S1 + 4u);
            c.V1 = psMemory.ReadU32(c.S2 + 4u);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long mult_result = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            psMemory.WriteU32(c.SP + 28u, c.V0);
            c.V1 = psMemory.ReadU32(c.S2 + 8u);
            c.V0 = psMemory.ReadU32(c.S1 + 8u);
            c.A0 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long mult_result = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            psMemory.WriteU32(c.SP + 32u, c.V0);
            // The sum of the three squares goes to func_8009B1AC. Half of its V0 result, shifted
            // arithmetically, is kept in S3 and scales every later test.
            c.A0 = c.A1 + c.A0;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = 0x8005CB48u;
            func_8009B1AC(c, m);
            // func_800A4B9C gets the same address for both arguments, so it works on d in place.
            // Every product below reads d back from the stack after that call.
            c.A0 = c.SP + 24u;
            c.A1 = c.A0;
            c.S3 = (uint)((int)c.V0 >> 1);
            c.RA = 0x8005CB58u;
            func_800A4B9C(c, m);
            // S0, S1 and S2 become |column k of the matrix · d| >> 12 for k = 0, 1, 2, using the
            // halfword offsets (0,6,12), (2,8,14) and (4,10,16).
            c.V0 = (uint)(short)(psMemory.ReadU16((uint)(int)c.S0));
            c.A0 = psMemory.ReadU32(c.SP + 24u);
            {
                long mult_result = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.A1 = psMemory.ReadU32(c.SP + 28u);
            c.T6 = c.LO;
            c.V0 = (uint)(short)(psMemory.ReadU16(c.S0 + 6u));
            {
                long mult_result = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.A2 = psMemory.ReadU32(c.SP + 32u);
            c.T3 = c.LO;
            c.V0 = (uint)(short)(psMemory.ReadU16(c.S0 + 12u));
            {
                long mult_result = (long)(int)c.V0 * (long)(int)c.A2;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.T8 = c.LO;
            c.V0 = (uint)(short)(psMemory.ReadU16(c.S0 + 2u));
            {
                long mult_result = (long)(int)c.V0 * (long)(int)c.A0;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.T5 = c.LO;
            c.V0 = (uint)(short)(psMemory.ReadU16(c.S0 + 8u));
            {
                long mult_result = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.T4 = c.LO;
            c.V0 = (uint)(short)(psMemory.ReadU16(c.S0 + 14u));
            {
                long mult_result = (long)(int)c.V0 * (long)(int)c.A2;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.V1 = psMemory.ReadU32(c.S2);
            c.V0 = psMemory.ReadU32(c.S1);
            c.V0 = c.V0 + c.V1;
            c.T2 = c.LO;
            c.V1 = (uint)(short)(psMemory.ReadU16(c.S0 + 4u));
            {
                long mult_result = (long)(int)c.V1 * (long)(int)c.A0;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.A3 = (uint)(short)(psMemory.ReadU16(c.S0 + 10u));
            c.T0 = (uint)(short)(psMemory.ReadU16(c.S0 + 16u));
            c.V1 = psMemory.ReadU16(c.S0 + 20u);
            // The midpoint of the two points minus the centre halfword gives a relative vector,
            // stored as three halfwords at SP+16/18/20; the store drops the upper 16 bits. For
            // example, x values 100 and 300 with centre 150 give (400 >> 1) − 150 = 50.
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = c.V0 - c.V1;
            psMemory.WriteU16(c.SP + 16u, (ushort)(c.V0 & 65535u));
            c.V0 = psMemory.ReadU32(c.S1 + 4u);
            c.V1 = psMemory.ReadU32(c.S2 + 4u);
            c.A0 = c.S0;
            c.V0 = c.V0 + c.V1;
            c.V1 = psMemory.ReadU16(c.A0 + 24u);
            c.T1 = c.LO;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = c.V0 - c.V1;
            {
                long mult_result = (long)(int)c.A3 * (long)(int)c.A1;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            psMemory.WriteU16(c.SP + 18u, (ushort)(c.V0 & 65535u));
            c.V0 = psMemory.ReadU32(c.S1 + 8u);
            c.V1 = psMemory.ReadU32(c.S2 + 8u);
            c.V0 = c.V0 + c.V1;
            c.V1 = psMemory.ReadU16(c.A0 + 28u);
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = c.V0 - c.V1;
            psMemory.WriteU16(c.SP + 20u, (ushort)(c.V0 & 65535u));
            c.V0 = c.T6 + c.T3;
            c.V0 = c.V0 + c.T8;
            c.A3 = c.LO;
            // Shifting right by 31 gives a mask of 0 for non-negative sums and −1 for negative
            // ones; XOR and then subtracting the mask takes the absolute value. For a sum of
            // −8192: −8192 >> 12 = −2, (−2 ^ −1) = 1, and 1 − (−1) = 2.
            c.S0 = (uint)((int)c.V0 >> 12);
            c.V0 = (uint)((int)c.V0 >> 31);
            {
                long mult_result = (long)(int)c.T0 * (long)(int)c.A2;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.S0 = c.S0 ^ c.V0;
            c.S0 = c.S0 - c.V0;
            c.V0 = c.T5 + c.T4;
            c.V0 = c.V0 + c.T2;
            c.V1 = (uint)((int)c.V0 >> 12);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.S1 = c.V1 - c.V0;
            c.A1 = c.SP + 16u;
            c.V0 = c.T1 + c.A3;
            c.A2 = c.SP + 40u;
            c.T0 = c.LO;
            c.V0 = c.V0 + c.T0;
            c.V1 = (uint)((int)c.V0 >> 12);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.V1 = c.V1 ^ c.V0;
            c.S2 = c.V1 - c.V0;
            c.RA = 0x8005CCA0u;
            // A0 still holds the struct base. func_800A4880 gets it, the relative vector at SP+16
            // and the output address SP+40, and it writes the three words at SP+40/44/48 that the
            // axis tests read.
            func_800A4880(c, m);
            // Shifting left and then arithmetically right by 16 sign-extends the low halfword, so
            // the half value, the projections and the extents take part as signed 16-bit numbers.
            c.S3 = c.S3 << 16;
            c.S3 = (uint)((int)c.S3 >> 16);
            c.S0 = c.S0 << 16;
            c.S0 = (uint)((int)c.S0 >> 16);
            {
                long mult_result = (long)(int)c.S3 * (long)(int)c.S0;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.S4 = c.S4 << 16;
            c.S4 = (uint)((int)c.S4 >> 16);
            c.V0 = psMemory.ReadU32(c.SP + 40u);
            // First axis: returns 0 when |out.x| × 4096 exceeds extent0 × 4096 + half × S0,
            // compared as signed 32-bit. Example: extent0 10, half 4, S0 1024 and out.x 12 give
            // 49152 > 40960 + 4096 = 45056, so the result is 0.
            c.V1 = c.S4 << 12;
            c.V0 = c.V0 << 12;
            c.A0 = (uint)((int)c.V0 >> 31);
            c.V0 = c.V0 ^ c.A0;
            c.V0 = c.V0 - c.A0;
            c.A3 = c.LO;
            c.V1 = c.V1 + c.A3;
            c.V1 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
            if (c.V1 != 0u) {
                c.V0 = 0u;
            }
            else {
                c.V0 = 0u;
                c.V0 = c.S1 << 16;
                c.T2 = (uint)((int)c.V0 >> 16);
                {
                    long mult_result = (long)(int)c.S3 * (long)(int)c.T2;
                    c.LO = (uint)mult_result;
                    c.HI = (uint)(mult_result >> 32);
                }
                // Second axis, in the same form, with extent1, the projection S1 and the word at
                // SP+44.
                c.V0 = c.S5 << 16;
                c.A1 = (uint)((int)c.V0 >> 16);
                c.V0 = psMemory.ReadU32(c.SP + 44u);
                c.V1 = c.A1 << 12;
                c.V0 = c.V0 << 12;
                c.A0 = (uint)((int)c.V0 >> 31);
                c.V0 = c.V0 ^ c.A0;
                c.V0 = c.V0 - c.A0;
                c.T7 = c.LO;
                c.V1 = c.V1 + c.T7;
                c.V1 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                if (c.V1 != 0u) {
                    c.V0 = 0u;
                }
                else {
                    c.V0 = 0u;
                    c.V0 = c.S2 << 16;
                    c.T1 = (uint)((int)c.V0 >> 16);
                    {
                        long mult_result = (long)(int)c.S3 * (long)(int)c.T1;
                        c.LO = (uint)mult_result;
                        c.HI = (uint)(mult_result >> 32);
                    }
                    // Third axis, with extent2, S2 and the word at SP+48. The last test is reached
                    // only when all three of these pass.
                    c.V0 = c.S6 << 16;
                    c.A2 = (uint)((int)c.V0 >> 16);
                    c.V0 = psMemory.ReadU32(c.SP + 48u);
                    c.V1 = c.A2 << 12;
                    c.V0 = c.V0 << 12;
                    c.A0 = (uint)((int)c.V0 >> 31);
                    c.V0 = c.V0 ^ c.A0;
                    c.V0 = c.V0 - c.A0;
                    c.T7 = c.LO;
                    c.V1 = c.V1 + c.T7;
                    c.V1 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                    if (c.V1 == 0u) {
                        // The last test takes the dot product of the relative vector with d. The
                        // <<4, >>16 pair cuts (sum >> 12) to a sign-extended 16-bit value, which
                        // is then scaled back by 4096; for example, 81920 becomes 20 and then
                        // 81920 again.
                        c.V1 = (uint)(short)(psMemory.ReadU16(c.SP + 16u));
                        c.V0 = psMemory.ReadU32(c.SP + 24u);
                        {
                            long mult_result = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mult_result;
                            c.HI = (uint)(mult_result >> 32);
                        }
                        c.V1 = (uint)(short)(psMemory.ReadU16(c.SP + 18u));
                        c.T0 = c.LO;
                        c.V0 = psMemory.ReadU32(c.SP + 28u);
                        {
                            long mult_result = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mult_result;
                            c.HI = (uint)(mult_result >> 32);
                        }
                        c.V1 = (uint)(short)(psMemory.ReadU16(c.SP + 20u));
                        c.A3 = c.LO;
                        c.V0 = psMemory.ReadU32(c.SP + 32u);
                        {
                            long mult_result = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mult_result;
                            c.HI = (uint)(mult_result >> 32);
                        }
                        c.T3 = c.LO;
                        {
                            long mult_result = (long)(int)c.S4 * (long)(int)c.S0;
                            c.LO = (uint)mult_result;
                            c.HI = (uint)(mult_result >> 32);
                        }
                        c.A0 = c.LO;
                        {
                            long mult_result = (long)(int)c.A1 * (long)(int)c.T2;
                            c.LO = (uint)mult_result;
                            c.HI = (uint)(mult_result >> 32);
                        }
                        c.A1 = c.LO;
                        {
                            long mult_result = (long)(int)c.A2 * (long)(int)c.T1;
                            c.LO = (uint)mult_result;
                            c.HI = (uint)(mult_result >> 32);
                        }
                        c.V1 = c.T0 + c.A3;
                        // The limit is half × 4096 plus each extent times its matching projection.
                        // XOR with 1 turns the less-than result into 1 when the absolute projected
                        // offset is not larger than that limit.
                        c.V0 = c.S3 << 12;
                        c.V1 = c.V1 + c.T3;
                        c.V1 = c.V1 << 4;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        c.V1 = c.V1 << 12;
                        c.V0 = c.V0 + c.A0;
                        c.A0 = (uint)((int)c.V1 >> 31);
                        c.V1 = c.V1 ^ c.A0;
                        c.V1 = c.V1 - c.A0;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.LO;
                        c.V0 = c.V0 + c.A2;
                        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                        c.V0 = c.V0 ^ 0x1u;
                    }
                    else {
                        c.V0 = 0u;
                    }
                }
            }
            // Restores each saved register from the same slot the prologue used.
            c.RA = psMemory.ReadU32(c.SP + 84u);
            c.S6 = psMemory.ReadU32(c.SP + 80u);
            c.S5 = psMemory.ReadU32(c.SP + 76u);
            c.S4 = psMemory.ReadU32(c.SP + 72u);
            c.S3 = psMemory.ReadU32(c.SP + 68u);
            c.S2 = psMemory.ReadU32(c.SP + 64u);
            c.S1 = psMemory.ReadU32(c.SP + 60u);
            c.S0 = psMemory.ReadU32(c.SP + 56u);
            c.SP = c.SP + 88u;
        }

        /// <summary>
        /// Returns in V0 the squared distance from the point at A0 to the three words at +36 of the
        /// object whose pointer sits at +1328 of the object pointed to by GP+1384. Only the low 32
        /// bits of each product are kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005CE3C(CpuContext c, IMemory m)
        {
            PSMemory psMemory = (PSMemory)m;

            c.SP = c.SP - 16u;
            c.V0 = psMemory.ReadU32(c.GP + 1384u);
            c.A3 = c.A1;
            c.V1 = psMemory.ReadU32(c.V0 + 1328u);
            c.A1 = psMemory.ReadU32(c.A0 + 0u);
            c.V0 = psMemory.ReadU32(c.V1 + 36u);
            c.V1 = c.V1 + 36u;
            c.A2 = c.A1 - c.V0;
            psMemory.WriteU32(c.SP + 0u, c.A2);
            c.A1 = psMemory.ReadU32(c.A0 + 4u);
            c.V0 = psMemory.ReadU32(c.V1 + 4u);
            c.A1 = c.A1 - c.V0;
            psMemory.WriteU32(c.SP + 4u, c.A1);
            c.A0 = psMemory.ReadU32(c.A0 + 8u);
            c.V0 = psMemory.ReadU32(c.V1 + 8u);
            c.A0 = c.A0 - c.V0;
            // When A1 is nonzero, the y difference is lowered by h + (h >> A1), where h is the
            // signed halfword at 0x800D0000+20744; only the low five bits of A1 count as the
            // shift. Example: h = −200 and A1 = 1 give −200 + −100 = −300, so y grows by 300.
            if (c.A3 == 0u) {
                psMemory.WriteU32(c.SP + 8u, c.A0);
            }
            else {
                psMemory.WriteU32(c.SP + 8u, c.A0);
                c.V0 = 0x800D0000u;
                c.V0 = (uint)(short)(psMemory.ReadU16(c.V0 + 20744u));
                c.V1 = (uint)((int)c.V0 >> ((int)c.A3 & 31));
                c.V0 = c.V0 + c.V1;
                c.V0 = c.A1 - c.V0;
                psMemory.WriteU32(c.SP + 4u, c.V0);
            }
            {
                // x and z come from registers, but y is re-read from the stack so that the
                // adjusted value is the one squared.
                long mult_result = (long)(int)c.A2 * (long)(int)c.A2;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.A1 = c.LO;
            c.V0 = psMemory.ReadU32(c.SP + 4u);
            {
                long mult_result = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.A2 = c.LO;
            {
                long mult_result = (long)(int)c.A0 * (long)(int)c.A0;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
            }
            c.V0 = c.A1 + c.A2;
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
            c.SP = c.SP + 16u;
        }

        /// <summary>
        /// Saves the buffer at A0 at +72 of the object whose pointer is stored at 0x800F0000 −
        /// 4484. Returns 0 if the buffer's first word differs from a fixed constant; otherwise it
        /// converts the stored offsets into addresses and returns 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005CEE0(CpuContext c, IMemory m)
        {
            PSMemory psMemory = (PSMemory)m;

            c.V0 = 0x800F0000u;
            c.V1 = 0x51540000u;
            c.T2 = psMemory.ReadU32(c.V0 - 4484u);
            c.T1 = c.A0;
            psMemory.WriteU32(c.T2 + 72u, c.A0);
            c.V0 = psMemory.ReadU32(c.T1 + 0u);
            c.V1 = c.V1 | 21075u;
            if (c.V0 != c.V1) {
                c.V0 = 0u;
                return;
            }
            c.V0 = 0u;
            // Layout: the halfword at +8 is n1, with 4-byte entries from +12; the halfword at +10
            // is n2, with 40-byte records from A3 = base + 12 + 4·n1. T0 = A3 + 40·n2 marks the
            // data that follows. For example, n1 = 2 and n2 = 3 put the records at base+20 and the
            // data at base+140.
            c.V0 = psMemory.ReadU16(c.T1 + 8u);
            c.V1 = psMemory.ReadU16(c.T1 + 10u);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + 12u;
            c.A3 = c.T1 + c.V0;
            c.A2 = c.A3;
            c.A0 = c.V1;
            // Computes (n·4 + n)·8, which is n·40, without a multiply.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            if (c.A0 == 0u) {
                c.T0 = c.A3 + c.V0;
            }
            else {
                c.T0 = c.A3 + c.V0;
                c.A1 = 0xFFFFFFFFu;
                // V1 points at +36 of the current record, so the −16, −12, −8 and −4 offsets reach
                // the words at +20, +24, +28 and +32.
                c.V1 = c.A3 + 36u;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Each of those four words is an offset from A3. 0xFFFFFFFF means none and
                    // becomes 0; any other value gets A3 added. Because the offsets are
                    // overwritten in place, a buffer must pass through here only once.
                    c.V0 = psMemory.ReadU32(c.V1 - 16u);
                    if (c.V0 != c.A1) {
                        c.V0 = c.V0 + c.A3;
                        psMemory.WriteU32(c.V1 - 16u, c.V0);
                    }
                    else {
                        c.V0 = c.V0 + c.A3;
                        psMemory.WriteU32(c.V1 - 16u, 0u);
                    }
                    c.V0 = psMemory.ReadU32(c.V1 - 4u);
                    if (c.V0 != c.A1) {
                        c.V0 = c.V0 + c.A3;
                        psMemory.WriteU32(c.V1 - 4u, c.V0);
                    }
                    else {
                        c.V0 = c.V0 + c.A3;
                        psMemory.WriteU32(c.V1 - 4u, 0u);
                    }
                    c.V0 = psMemory.ReadU32(c.V1 - 12u);
                    if (c.V0 != c.A1) {
                        c.V0 = c.V0 + c.A3;
                        psMemory.WriteU32(c.V1 - 12u, c.V0);
                    }
                    else {
                        c.V0 = c.V0 + c.A3;
                        psMemory.WriteU32(c.V1 - 12u, 0u);
                    }
                    c.V0 = psMemory.ReadU32(c.V1 - 8u);
                    if (c.V0 != c.A1) {
                        c.V0 = c.V0 + c.A3;
                        psMemory.WriteU32(c.V1 - 8u, c.V0);
                    }
                    else {
                        c.V0 = c.V0 + c.A3;
                        psMemory.WriteU32(c.V1 - 8u, 0u);
                    }
                    // The word at +36 is relocated against the data area T0 only when the record's
                    // first word is positive as a signed int.
                    c.V0 = psMemory.ReadU32(c.A2 + 0u);
                    if ((int)c.V0 > 0) {
                        c.V0 = psMemory.ReadU32(c.V1 + 0u);
                        c.V0 = c.V0 + c.T0;
                        psMemory.WriteU32(c.V1 + 0u, c.V0);
                    }
                    c.V1 = c.V1 + 40u;
                    // The remaining count is tested on its low 16 bits, matching the halfword n2.
                    c.A0 = c.A0 - 1u;
                    c.V0 = c.A0 & 65535u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A2 = c.A2 + 40u;
                }
                c.A2 = c.A2 + 40u;
            }
            c.T0 = 0u;
            // Reads the base back from +72, where it was saved, and walks the n1 entries starting
            // at base+12.
            c.V0 = psMemory.ReadU32(c.T2 + 72u);
            c.V1 = psMemory.ReadU16(c.T1 + 8u);
            if (c.V1 == 0u) {
                c.A2 = c.V0 + 12u;
            }
            else {
                c.A2 = c.V0 + 12u;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Each entry is two halfwords (i, j). The address of record j is written at
                    // +20 of the i-th 24-byte element of the array whose pointer is at +20 of the
                    // object pointed to by +76 of the same global object.
                    c.A0 = psMemory.ReadU16(c.A2 + 0u);
                    c.A1 = psMemory.ReadU16(c.A2 + 2u);
                    c.T0 = c.T0 + 1u;
                    c.V0 = psMemory.ReadU32(c.T2 + 76u);
                    c.V1 = c.A0 << 1;
                    c.V1 = c.V1 + c.A0;
                    c.V0 = psMemory.ReadU32(c.V0 + 20u);
                    c.V1 = c.V1 << 3;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.A1 << 2;
                    c.V0 = c.V0 + c.A1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.A3 + c.V0;
                    psMemory.WriteU32(c.V1 + 20u, c.V0);
                    // n1 is re-read on every pass and compared unsigned with the 16-bit count;
                    // with n1 = 0 the loop is skipped.
                    c.V1 = psMemory.ReadU16(c.T1 + 8u);
                    c.V0 = c.T0 & 65535u;
                    c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A2 = c.A2 + 4u;
                }
                c.A2 = c.A2 + 4u;
            }
            c.V0 = 1u;
        }

        /// <summary>
        /// Takes an object at A0 and flags at A1 and passes the object's signed halfwords at +0 and
        /// +4 to func_8003BA6C. If that returns nonzero, func_8005D154 supplies a count of entries
        /// to process in the 20-byte-entry table at 0x800F0000 − 7124. Returns the count's low 16
        /// bits in V0, or 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005D054(CpuContext c, IMemory m)
        {
            PSMemory psMemory = (PSMemory)m;
            c.SP = c.SP - 48u;
            psMemory.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A0;
            psMemory.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A1;
            psMemory.WriteU32(c.SP + 40u, c.RA);
            psMemory.WriteU32(c.SP + 32u, c.S4);
            psMemory.WriteU32(c.SP + 28u, c.S3);
            psMemory.WriteU32(c.SP + 24u, c.S2);
            psMemory.WriteU32(c.SP + 16u, c.S0);
            // The third argument, A2, is 0. A V0 of 0 from this call skips all the work and
            // returns 0.
            c.A0 = (uint)(short)(psMemory.ReadU16(c.S5 + 0u));
            c.A1 = (uint)(short)(psMemory.ReadU16(c.S5 + 4u));
            c.A2 = 0u;
            c.RA = 0x8005D08Cu;
            func_8003BA6C(c, m);
            if (c.V0 != 0u) {
                c.A0 = c.S5;
                c.A1 = c.V0;
                c.RA = 0x8005D0A4u;
                func_8005D154(c, m);
                c.S3 = c.V0;
                c.V0 = c.S3 & 65535u;
                if (c.V0 == 0u) {
                    c.V0 = 0x800F0000u;
                }
                else {
                    c.V0 = 0x800F0000u;
                    c.S0 = c.V0 - 7124u;
                    // Bit 0 of the flags chooses between two per-entry routines, and both store
                    // their 16-bit result at +16 of each entry.
                    c.V0 = c.S1 & 1u;
                    if (c.V0 == 0u) {
                        c.S1 = c.S3;
                        // S0 is biased by 16, so the −12, −8 and −4 offsets reach words +4, +8 and
                        // +12 of the entry. These are copied to three words at 0x1F800000 + 168
                        // before func_8005D624 is called with the object.
                        c.S4 = 0x1F800000u;
                        c.S2 = c.S4 + 168u;
                        c.S0 = c.S0 + 16u;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = psMemory.ReadU32(c.S0 - 12u);
                            psMemory.WriteU32(c.S4 + 168u, c.V0);
                            c.V0 = psMemory.ReadU32(c.S0 - 8u);
                            // A0 is set from S5 on every pass because argument registers are not
                            // kept across a call, while the S registers are.
                            c.A0 = c.S5;
                            psMemory.WriteU32(c.S2 + 4u, c.V0);
                            c.V0 = psMemory.ReadU32(c.S0 - 4u);
                            c.S1 = c.S1 - 1u;
                            psMemory.WriteU32(c.S2 + 8u, c.V0);
                            c.RA = 0x8005D11Cu;
                            func_8005D624(c, m);
                            psMemory.WriteU16(c.S0 + 0u, (ushort)(c.V0 & 65535u));
                            // Both loops run (count & 65535) times, a value already known to be
                            // nonzero here.
                            c.V0 = c.S1 & 65535u;
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.S0 = c.S0 + 20u;
                        }
                        c.S0 = c.S0 + 20u;
                    }
                    else {
                        c.S1 = c.S3;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // With bit 0 set, only the word at +0 of each entry is passed, to
                            // func_8005D880.
                            c.A0 = psMemory.ReadU32(c.S0 + 0u);
                            c.S1 = c.S1 - 1u;
                            c.RA = 0x8005D0D0u;
                            func_8005D880(c, m);
                            psMemory.WriteU16(c.S0 + 16u, (ushort)(c.V0 & 65535u));
                            c.V0 = c.S1 & 65535u;
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.S0 = c.S0 + 20u;
                        }
                        c.S0 = c.S0 + 20u;
                    }
                }
                // The return value is the count's low 16 bits, the same value that was tested for
                // zero.
                c.V0 = c.S3 & 65535u;
            }
            else {
                c.A0 = c.S5;
                c.V0 = 0u;
            }
            c.RA = psMemory.ReadU32(c.SP + 40u);
            c.S5 = psMemory.ReadU32(c.SP + 36u);
            c.S4 = psMemory.ReadU32(c.SP + 32u);
            c.S3 = psMemory.ReadU32(c.SP + 28u);
            c.S2 = psMemory.ReadU32(c.SP + 24u);
            c.S1 = psMemory.ReadU32(c.SP + 20u);
            c.S0 = psMemory.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
    }
}
