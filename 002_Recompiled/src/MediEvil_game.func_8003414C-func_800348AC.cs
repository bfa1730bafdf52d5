/*
 * Helpers that set up a handle through a chain of helper calls, reset a linked list of nodes,
 * collect and sort 20-byte records into a pointer table, and search a table of 44-byte entries for
 * one whose box holds a point. The methods that make calls share one register convention:
 * arguments arrive in A0–A3 and the result is left in V0. Callee-saved S registers and RA are
 * spilled to a frame carved from SP and restored before returning, and RA is set before each call.
 * The two searches, func_800344A0 and func_80034654, get a cell from func_8003BA6C and filter its
 * index list by the flag halfword at +32. They then reject entries by squared distance against a
 * radius plus 400 and call func_800348AC for the exact box test. Offsets from the latest test are
 * left in fixed global slots below 2148466688, and Interrupts.Poll runs once per loop iteration.
 */
using ZalriVel;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Builds a handle from the word at offset 176 of the object reached through 528482304+164
        /// and then +8, stores it in the global slot at GP+1172, and finishes with
        /// func_800A2BEC(handle, 1024). A0 and A1 are kept in S1 and S2 so they survive the calls.
        /// Words up to 65535 take the short path through func_800A27DC; larger words are used as a
        /// base address and go through a four-call setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003414C(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.V1 = c.V1 = 528482304;
            c.V1 = _m.ReadU32((uint)(c.V1 + 164));
            c.SP -= 32;
            _m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            _m.WriteU32(c.SP + 28, c.RA);
            _m.WriteU32(c.SP + 24, c.S2);
            _m.WriteU32(c.SP + 16, c.S0);
            c.V0 = _m.ReadU32((uint)(c.V1 + 8));
            c.A0 = _m.ReadU32((uint)(c.V0 + 176));
            c.V0 = c.V0 = 65535;
            // V0 becomes 1 only when the word is above 65535, so 65535 itself still takes the
            // short path.
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.S2 = c.A1;
            }
            else
            {
                c.S2 = c.A1;
                c.V0 = _m.ReadU32((uint)(c.V1 + 12));
                // The byte at offset 6 of the object at V1+12 picks an 8-byte entry: byte 3 gives
                // offset 24, so S0 = word + 24. Its halfwords at +2 and +4 are passed to
                // func_800A2298.
                c.S0 = _m.ReadU8((uint)(c.V0 + 6));
                c.S0 = c.S0 << 3;
                c.S0 = c.A0 + c.S0;
                c.RA = 0x800341A4;
                // Called with A0 still the word and A1 still the caller's second argument; the
                // returned handle is saved at GP+1172 because later calls overwrite A0 and V0.
                func_800A21BC(c, m);
                c.A0 = c.V0;
                c.A2 = _m.ReadU16((uint)(c.S0 + 2));
                c.A3 = _m.ReadU16((uint)(c.S0 + 4));
                _m.WriteU32((uint)(c.GP + 1172), c.A0);
                c.A1 = c.S1;
                c.RA = 0x800341BC;
                func_800A2298(c, m);
                c.A1 = c.S2;
                // Reloaded from GP+1172 rather than kept in a register, since each helper call can
                // change A0.
                c.A0 = _m.ReadU32((uint)(c.GP + 1172));
                c.A2 = 160;
                c.RA = 0x800341CC;
                func_800A22E4(c, m);
                c.A0 = _m.ReadU32((uint)(c.GP + 1172));
                c.RA = 0x800341D8;
                func_800A2378(c, m);
                goto L0;
            }
            // Short path: func_800A27DC(A0, 0, 160, A1) returns the handle directly, and it is
            // stored in the same slot the long path uses so the final call works for both.
            c.A0 = c.S1;
            c.A1 = 0;
            c.A2 = 160;
            c.A3 = c.S2;
            c.RA = 0x800341F4;
            func_800A27DC(c, m);
            _m.WriteU32((uint)(c.GP + 1172), c.V0);
            L0:
            c.A0 = _m.ReadU32((uint)(c.GP + 1172));
            c.A1 = 1024;
            c.RA = 0x80034204;
            func_800A2BEC(c, m);
            c.RA = _m.ReadU32((uint)(c.SP + 28));
            c.S2 = _m.ReadU32((uint)(c.SP + 24));
            c.S1 = _m.ReadU32((uint)(c.SP + 20));
            c.S0 = _m.ReadU32((uint)(c.SP + 16));
            c.SP += 32;
            return;
        }
        
        /// <summary>
        /// Resets a linked list hung off the object in A0. When the halfword at offset 4 of the
        /// object at A0+12 is zero, it first calls func_80033F74 with a one-byte local set to 2 and
        /// the address [A0+144]+144. It then walks nodes from A0+116 through the next pointer at
        /// +96 until null, writing 65535 into each node's target halfword and calling func_800A292C
        /// on the node's object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003421C(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.SP -= 40;
            _m.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A0;
            _m.WriteU32(c.SP + 32, c.RA);
            _m.WriteU32(c.SP + 28, c.S1);
            c.V0 = _m.ReadU32((uint)(c.S0 + 12));
            c.V0 = _m.ReadU16((uint)(c.V0 + 4));
            if (c.V0 != 0)
            {
                // Both arms set A0 to the local at SP+16; only the zero case fills it and makes
                // the call.
                c.A0 = c.SP + 16;
            }
            else
            {
                c.A0 = c.SP + 16;
                c.A1 = _m.ReadU32((uint)(c.S0 + 144));
                c.V0 = 2;
                _m.WriteU8((uint)(c.SP + 16), (byte)c.V0);
                c.A1 = c.A1 + 144;
                c.RA = 0x8003425C;
                func_80033F74(c, m);
            }
            // S0 is overwritten here, so the original A0 is no longer available after this load.
            c.S0 = _m.ReadU32((uint)(c.S0 + 116));
            if (c.S0 == 0)
            {
                // 4294967295 truncated by the 16-bit write in the loop stores 65535.
                c.S1 = 4294967295;
            }
            else
            {
                c.S1 = 4294967295;
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = _m.ReadU32((uint)(c.S0 + 4));
                    c.V0 = _m.ReadU32((uint)(c.V0 + 32));
                    // The target is the halfword at +12 of the structure pointed to by offset 32
                    // of the node's object at +4.
                    _m.WriteU16((uint)(c.V0 + 12), (ushort)c.S1);
                    c.A0 = _m.ReadU32((uint)(c.S0 + 4));
                    c.RA = 0x8003428C;
                    func_800A292C(c, m);
                    // The next pointer is read only after func_800A292C returns, so the node must
                    // still be readable then.
                    c.S0 = _m.ReadU32((uint)(c.S0 + 96));
                }
                while (c.S0 != 0);
            }
            c.RA = _m.ReadU32((uint)(c.SP + 32));
            c.S1 = _m.ReadU32((uint)(c.SP + 28));
            c.S0 = _m.ReadU32((uint)(c.SP + 24));
            c.SP += 40;
            return;
        }
        
        /// <summary>
        /// Fills a table of pointers to 20-byte records and returns the count in V0. A1 is a flag
        /// word: bit 2 tries a single-record path first, bit 0 is passed to func_8005D054 as 1 or
        /// 0, and bit 4 lets func_8003A9F4 revise the count. The pointer table sits at
        /// 2148466688-7352 and the records start at 2148466688-7124, one record every 20 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800342B0(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.SP -= 40;
            _m.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            _m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A1;
            c.V0 = c.S1 & 2;
            _m.WriteU32(c.SP + 32, c.RA);
            _m.WriteU32(c.SP + 28, c.S3);
            if (c.V0 == 0)
            {
                _m.WriteU32(c.SP + 24, c.S2);
            }
            else
            {
                _m.WriteU32(c.SP + 24, c.S2);
                c.V0 = c.V0 = 528482304;
                c.V0 = _m.ReadU32((uint)(c.V0 + 164));
                c.V0 = _m.ReadU32((uint)(c.V0 + 128));
                // S2 is the object reached from 528482304+164 through offset 128 twice;
                // func_8005D35C is called with it and the caller's A0.
                c.S2 = _m.ReadU32((uint)(c.V0 + 128));
                c.A1 = c.S0;
                c.A0 = c.S2;
                c.RA = 0x800342FC;
                func_8005D35C(c, m);
                c.S3 = c.V0;
                c.V0 = 1;
                // Only a result of exactly 1 takes the single-record path; any other result goes
                // to the general path with V0 already holding flag bit 0.
                if (c.S3 != c.V0)
                {
                    c.V0 = c.S1 & 1;
                    goto L1;
                }
                else
                {
                    c.V0 = c.S1 & 1;
                    c.A0 = c.S0;
                    c.A3 = c.A3 = 2148466688;
                    c.A1 = c.A1 = 2148466688;
                    c.V0 = c.V0 = 528482304;
                    c.V1 = c.V0 + 168;
                    c.V0 = _m.ReadU32((uint)(c.V0 + 168));
                    c.A2 = _m.ReadU32((uint)(c.V1 + 4));
                    c.V1 = _m.ReadU32((uint)(c.V1 + 8));
                    // Single-record path: table[0] points to the first record, which gets S2 at +0
                    // and the three words at 528482304+168, +172 and +176 at +4, +8 and +12.
                    c.S0 = c.A1 - 7124;
                    _m.WriteU32((uint)(c.A3 - 7352), c.S0);
                    _m.WriteU32((uint)(c.A1 - 7124), c.S2);
                    _m.WriteU32((uint)(c.S0 + 4), c.V0);
                    _m.WriteU32((uint)(c.S0 + 8), c.A2);
                    _m.WriteU32((uint)(c.S0 + 12), c.V1);
                    c.RA = 0x80034348;
                    // The value returned by func_8005D624 becomes the record's key halfword at
                    // +16.
                    func_8005D624(c, m);
                    c.V1 = c.V1 = 528482304;
                    c.V1 = _m.ReadU32((uint)(c.V1 + 180));
                    // Bit 0 of the halfword at +18 is set when the word at 528482304+180 equals 1
                    // and cleared otherwise; its other bits are kept.
                    if (c.V1 != c.S3)
                    {
                        _m.WriteU16((uint)(c.S0 + 16), (ushort)c.V0);
                    }
                    else
                    {
                        _m.WriteU16((uint)(c.S0 + 16), (ushort)c.V0);
                        c.V0 = _m.ReadU16((uint)(c.S0 + 18));
                        c.V0 = c.V0 | 1;
                        goto L0;
                    }
                    c.V0 = _m.ReadU16((uint)(c.S0 + 18));
                    c.V0 = c.V0 & 65534;
                    L0:
                    _m.WriteU16((uint)(c.S0 + 18), (ushort)c.V0);
                    // This path reports exactly one record and skips the sort.
                    c.V0 = 1;
                    goto L3;
                }
            }
            c.V0 = c.S1 & 1;
            L1:
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = 1;
                goto L2;
            }
            // A1 is 1 when flag bit 0 is set and 0 otherwise.
            c.A1 = 0;
            L2:
            c.RA = 0x800343A0;
            func_8005D054(c, m);
            c.A1 = c.V0;
            // A1 holds the record count here; with flag bit 4, func_8003A9F4 receives the object
            // at 528482304+164 and the 16-bit count, and its result replaces the count.
            c.V0 = c.S1 & 4;
            if (c.V0 == 0)
            {
                // Only the low 16 bits of the count are used from here on, including the returned
                // value.
                c.V0 = (uint)((ushort)c.A1);
            }
            else
            {
                c.V0 = (uint)((ushort)c.A1);
                c.A0 = c.A0 = 528482304;
                c.A0 = _m.ReadU32((uint)(c.A0 + 164));
                c.A1 = (uint)((ushort)c.A1);
                c.RA = 0x800343C0;
                func_8003A9F4(c, m);
                c.A1 = c.V0;
                c.V0 = (uint)((ushort)c.A1);
            }
            if (c.V0 != 0)
            {
                // The first loop fills table[i] = record base + 20*i for i from n-1 down to 0. For
                // n = 3 it sets table[2] = base-7124+40, then table[1] = base-7124+20, then
                // table[0] = base-7124.
                c.T1 = c.V0 - 1;
                if ((int)(c.T1) < 0)
                {
                    c.V0 = c.V0 = 2148466688;
                }
                else
                {
                    c.V0 = c.V0 = 2148466688;
                    c.V0 = c.V0 - 7352;
                    c.V1 = c.T1 << 2;
                    c.A0 = c.V1 + c.V0;
                    c.V0 = c.V0 = 2148466688;
                    c.V0 = c.V0 - 7124;
                    // V1 = (4*T1 + T1)*4 = 20*T1, the byte offset of record T1.
                    c.V1 = c.V1 + c.T1;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        _m.WriteU32((uint)(c.A0), c.V1);
                        c.A0 = c.A0 - 4;
                        c.T1 = c.T1 - 1;
                        if ((int)(c.T1) < 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 - 20;
                    }
                    c.V1 = c.V1 - 20;
                }
                c.V0 = (uint)((ushort)c.A1);
                c.T1 = c.V0 - 1;
                // A single record needs no sorting; the test is <= 0, so n = 1 skips the sort.
                if ((int)(c.T1) <= 0)
                {
                    c.V0 = c.V0 = 2148466688;
                }
                else
                {
                    c.V0 = c.V0 = 2148466688;
                    c.T4 = c.V0 - 7352;
                    c.V0 = c.T1 << 2;
                    c.T3 = c.V0 + c.T4;
                    // Sorts the table in ascending order of each record's signed halfword at +16.
                    // For each position i from n-1 down to 1, it compares with every j below i and
                    // swaps when record i's key is smaller, so position i ends with the largest
                    // key among 0..i. For keys 5, 2, 9: i=2 keeps 9, and i=1 swaps 2 and 5, giving
                    // 2, 5, 9. Equal keys are not swapped.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.T0 = c.T1 - 1;
                        if ((int)(c.T0) < 0)
                        {
                            c.V0 = c.T0 << 2;
                        }
                        else
                        {
                            c.V0 = c.T0 << 2;
                            c.T2 = c.T3;
                            c.A2 = c.V0 + c.T4;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                // A3 is reread from position i on each pass so that a swap made
                                // earlier in this inner loop is seen.
                                c.A3 = _m.ReadU32((uint)(c.T2));
                                c.A0 = _m.ReadU32((uint)(c.A2));
                                c.V0 = (uint)((short)_m.ReadU16((uint)(c.A3 + 16)));
                                c.V1 = (uint)((short)_m.ReadU16((uint)(c.A0 + 16)));
                                c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    _m.WriteU32((uint)(c.T2), c.A0);
                                    _m.WriteU32((uint)(c.A2), c.A3);
                                }
                                c.T0 = c.T0 - 1;
                                if ((int)(c.T0) < 0)
                                {
                                    break;
                                }
                                c.A2 = c.A2 - 4;
                            }
                            c.A2 = c.A2 - 4;
                        }
                        c.T1 = c.T1 - 1;
                        if ((int)(c.T1) <= 0)
                        {
                            break;
                        }
                        c.T3 = c.T3 - 4;
                    }
                    c.T3 = c.T3 - 4;
                }
            }
            // Returns the possibly revised count truncated to 16 bits.
            c.V0 = (uint)((ushort)c.A1);
            L3:
            c.RA = _m.ReadU32((uint)(c.SP + 32));
            c.S3 = _m.ReadU32((uint)(c.SP + 28));
            c.S2 = _m.ReadU32((uint)(c.SP + 24));
            c.S1 = _m.ReadU32((uint)(c.SP + 20));
            c.S0 = _m.ReadU32((uint)(c.SP + 16));
            c.SP += 40;
            return;
        }
        
        /// <summary>
        /// Searches the cell found by func_8003BA6C for the point at A0 (three signed halfwords x,
        /// y, z) for a 44-byte entry whose box holds the point. It returns 1 in V0 on a hit and 0
        /// otherwise. A1, when non-null, receives the hit entry's pointer at its +24. The low 16
        /// bits of A2 give the required top two flag bits, and A3 is a mask kept at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800344A0(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.SP -= 64;
            _m.WriteU32(c.SP + 36, c.S3);
            c.S3 = c.A0;
            _m.WriteU32(c.SP + 52, c.S7);
            c.S7 = c.A1;
            _m.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A2;
            _m.WriteU32(c.SP + 60, c.RA);
            _m.WriteU32(c.SP + 56, c.FP);
            _m.WriteU32(c.SP + 48, c.S6);
            _m.WriteU32(c.SP + 44, c.S5);
            _m.WriteU32(c.SP + 40, c.S4);
            _m.WriteU32(c.SP + 32, c.S2);
            _m.WriteU32(c.SP + 28, c.S1);
            // Only x and z go to func_8003BA6C, with 0 as the third argument; a null result
            // returns 0.
            c.A0 = (uint)((short)_m.ReadU16((uint)(c.S3)));
            c.A1 = (uint)((short)_m.ReadU16((uint)(c.S3 + 4)));
            c.A2 = 0;
            _m.WriteU16((uint)(c.SP + 16), (ushort)c.A3);
            c.RA = 0x800344EC;
            func_8003BA6C(c, m);
            c.V1 = c.V0;
            if (c.V1 == 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = 0;
                c.V0 = c.V0 = 2148466688;
                c.V0 = _m.ReadU32((uint)(c.V0 - 4484));
                c.S2 = _m.ReadU32((uint)(c.V1));
                c.V0 = _m.ReadU32((uint)(c.V0 + 80));
                // The cell holds a pointer to a list of 16-bit entry indices at +0 and its length
                // as a byte at +12; a length of 0 returns 0 without looping.
                c.S1 = _m.ReadU8((uint)(c.V1 + 12));
                // FP is the base of the 44-byte entry table, reached through the word at
                // 2148466688-4484, then offset 80, then offset 12.
                c.FP = _m.ReadU32((uint)(c.V0 + 12));
                if (c.S1 == 0)
                {
                    c.S4 = (uint)((ushort)c.S0);
                }
                else
                {
                    c.S4 = (uint)((ushort)c.S0);
                    c.S6 = c.S6 = 2148466688;
                    c.S5 = c.S6 - 7576;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = _m.ReadU16((uint)(c.S2));
                        // Computes 44*index as ((3*v)*4 - v)*4; index 2 gives (24-2)*4 = 88.
                        c.V1 = c.V0 << 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 - c.V0;
                        c.V1 = c.V1 << 2;
                        c.S0 = c.FP + c.V1;
                        c.V1 = _m.ReadU16((uint)(c.S0 + 32));
                        c.V0 = c.V1 & 49152;
                        // An entry is tested when its bits 14-15 equal A2's and it shares at least
                        // one bit with the mask, or when A2 is 0 and the whole flag halfword is 0;
                        // every other entry is skipped.
                        if (c.V0 == c.S4)
                        {
                            c.T0 = _m.ReadU16((uint)(c.SP + 16));
                            c.V0 = c.V1 & c.T0;
                            if (c.V0 != 0)
                            {
                                goto L0;
                            }
                        }
                        if (c.S4 != 0 || c.V1 != 0)
                        {
                            goto L1;
                        }
                        L0:
                        c.V1 = (uint)((short)_m.ReadU16((uint)(c.S3)));
                        // dx, dy and dz are the entry's words at +20, +24 and +28 minus the point.
                        // Each is also stored to the words at 2148466688-7576, so those slots hold
                        // the last tested entry's offsets.
                        c.V0 = _m.ReadU32((uint)(c.S0 + 20));
                        c.V0 = c.V0 - c.V1;
                        // Products are 64-bit, but only the low 32 bits (LO) enter the sum, so
                        // very large offsets wrap.
                        long b = (long)(int)(c.V0) * (long)(int)(c.V0);
                        c.LO = (uint)b;
                        c.HI = (uint)(b >> 32);
                        c.A0 = c.S0 + 20;
                        _m.WriteU32((uint)(c.S6 - 7576), c.V0);
                        c.V1 = (uint)((short)_m.ReadU16((uint)(c.S3 + 2)));
                        c.V0 = _m.ReadU32((uint)(c.A0 + 4));
                        c.A2 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long e = (long)(int)(c.V0) * (long)(int)(c.V0);
                        c.LO = (uint)e;
                        c.HI = (uint)(e >> 32);
                        _m.WriteU32((uint)(c.S5 + 4), c.V0);
                        c.V1 = (uint)((short)_m.ReadU16((uint)(c.S3 + 4)));
                        c.V0 = _m.ReadU32((uint)(c.A0 + 8));
                        c.A1 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long n = (long)(int)(c.V0) * (long)(int)(c.V0);
                        c.LO = (uint)n;
                        c.HI = (uint)(n >> 32);
                        _m.WriteU32((uint)(c.S5 + 8), c.V0);
                        c.V0 = _m.ReadU32((uint)(c.S0 + 40));
                        c.V1 = c.A2 + c.A1;
                        c.V0 = c.V0 + 400;
                        c.T1 = c.LO;
                        c.V1 = c.V1 + c.T1;
                        // Coarse reject: the entry is skipped when dx²+dy²+dz² exceeds its word at
                        // +40 plus 400, compared as signed. With dx = 10, dy = 0, dz = 10 and +40
                        // = 0, the sum 200 is not above 400, so the box test runs.
                        c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S3;
                        }
                        else
                        {
                            c.A0 = c.S3;
                            c.A1 = c.S0;
                            c.RA = 0x800345F4;
                            // This is the exact box test; any result other than 1 moves on to the
                            // next index.
                            func_800348AC(c, m);
                            c.V1 = 1;
                            if (c.V0 != c.V1)
                            {
                                c.S1 = c.S1 - 1;
                                goto L3;
                            }
                            else
                            {
                                c.S1 = c.S1 - 1;
                                if (c.S7 == 0)
                                {
                                    c.V0 = 1;
                                    goto L4;
                                }
                                c.V0 = 1;
                                // The first hit ends the search, so later entries in the list are
                                // never examined.
                                _m.WriteU32((uint)(c.S7 + 24), c.S0);
                                goto L4;
                            }
                        }
                        L1:
                        c.S1 = c.S1 - 1;
                        L3:
                        c.V0 = c.S1 & 255;
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S2 = c.S2 + 2;
                    }
                    c.S2 = c.S2 + 2;
                }
                c.V0 = 0;
            }
            L4:
            c.RA = _m.ReadU32((uint)(c.SP + 60));
            c.FP = _m.ReadU32((uint)(c.SP + 56));
            c.S7 = _m.ReadU32((uint)(c.SP + 52));
            c.S6 = _m.ReadU32((uint)(c.SP + 48));
            c.S5 = _m.ReadU32((uint)(c.SP + 44));
            c.S4 = _m.ReadU32((uint)(c.SP + 40));
            c.S3 = _m.ReadU32((uint)(c.SP + 36));
            c.S2 = _m.ReadU32((uint)(c.SP + 32));
            c.S1 = _m.ReadU32((uint)(c.SP + 28));
            c.S0 = _m.ReadU32((uint)(c.SP + 24));
            c.SP += 64;
            return;
        }
        
        /// <summary>
        /// Runs the same cell search as func_800344A0 for an object. The point is the three signed
        /// halfwords at A0+24, +26 and +28; A1 gives the wanted top flag bits and A2 the mask. It
        /// returns a pointer to the first matching entry in V0, or 0. Entries equal to the words at
        /// A0+32, A0+52 or A0+56 are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034654(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.SP -= 64;
            _m.WriteU32(c.SP + 48, c.S6);
            c.S6 = c.A0;
            _m.WriteU32(c.SP + 28, c.S1);
            c.S1 = c.S6 + 8;
            _m.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            _m.WriteU32(c.SP + 60, c.RA);
            _m.WriteU32(c.SP + 56, c.FP);
            _m.WriteU32(c.SP + 52, c.S7);
            _m.WriteU32(c.SP + 44, c.S5);
            _m.WriteU32(c.SP + 40, c.S4);
            _m.WriteU32(c.SP + 36, c.S3);
            _m.WriteU32(c.SP + 32, c.S2);
            c.A0 = (uint)((short)_m.ReadU16((uint)(c.S1 + 16)));
            c.A1 = (uint)((short)_m.ReadU16((uint)(c.S1 + 20)));
            // The mask is saved before A2 is reused as the third argument, 0, to func_8003BA6C.
            _m.WriteU16((uint)(c.SP + 16), (ushort)c.A2);
            c.A2 = 0;
            c.RA = 0x800346A0;
            func_8003BA6C(c, m);
            c.V1 = c.V0;
            if (c.V1 != 0)
            {
                c.V0 = c.V0 = 2148466688;
            }
            else
            {
                c.V0 = c.V0 = 2148466688;
                c.V0 = 0;
                goto L3;
            }
            c.V0 = _m.ReadU32((uint)(c.V0 - 4484));
            c.S3 = _m.ReadU32((uint)(c.V1));
            c.V0 = _m.ReadU32((uint)(c.V0 + 80));
            c.S2 = _m.ReadU8((uint)(c.V1 + 12));
            c.FP = _m.ReadU32((uint)(c.V0 + 12));
            if (c.S2 == 0)
            {
                c.S4 = (uint)((ushort)c.S0);
            }
            else
            {
                c.S4 = (uint)((ushort)c.S0);
                c.S7 = c.S7 = 2148466688;
                // Offsets here go to the words at 2148466688-7560, a separate slot from the one
                // func_800344A0 uses.
                c.S5 = c.S7 - 7560;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = _m.ReadU16((uint)(c.S3));
                    c.V1 = c.V0 << 1;
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 - c.V0;
                    c.V1 = c.V1 << 2;
                    c.S0 = c.FP + c.V1;
                    c.V1 = _m.ReadU16((uint)(c.S0 + 32));
                    c.V0 = c.V1 & 49152;
                    if (c.V0 == c.S4)
                    {
                        c.A3 = _m.ReadU16((uint)(c.SP + 16));
                        c.V0 = c.V1 & c.A3;
                        if (c.V0 != 0)
                        {
                            goto L0;
                        }
                    }
                    if (c.S4 != 0 || c.V1 != 0)
                    {
                        goto L1;
                    }
                    L0:
                    c.V0 = _m.ReadU32((uint)(c.S1 + 24));
                    // The three exclusions are checked in turn; matching any of them sends control
                    // to the next index without a distance test.
                    if (c.S0 != c.V0)
                    {
                        c.V0 = _m.ReadU32((uint)(c.S6 + 52));
                        if (c.S0 != c.V0)
                        {
                            c.V0 = _m.ReadU32((uint)(c.S6 + 56));
                            if (c.S0 == c.V0)
                            {
                                c.A0 = c.S0 + 20;
                            }
                            else
                            {
                                c.A0 = c.S0 + 20;
                                c.V1 = (uint)((short)_m.ReadU16((uint)(c.S1 + 16)));
                                c.V0 = _m.ReadU32((uint)(c.S0 + 20));
                                c.V0 = c.V0 - c.V1;
                                long b = (long)(int)(c.V0) * (long)(int)(c.V0);
                                c.LO = (uint)b;
                                c.HI = (uint)(b >> 32);
                                _m.WriteU32((uint)(c.S7 - 7560), c.V0);
                                c.V1 = (uint)((short)_m.ReadU16((uint)(c.S1 + 18)));
                                c.V0 = _m.ReadU32((uint)(c.A0 + 4));
                                c.A2 = c.LO;
                                c.V0 = c.V0 - c.V1;
                                long e = (long)(int)(c.V0) * (long)(int)(c.V0);
                                c.LO = (uint)e;
                                c.HI = (uint)(e >> 32);
                                _m.WriteU32((uint)(c.S5 + 4), c.V0);
                                c.V1 = (uint)((short)_m.ReadU16((uint)(c.S1 + 20)));
                                c.V0 = _m.ReadU32((uint)(c.A0 + 8));
                                c.A1 = c.LO;
                                c.V0 = c.V0 - c.V1;
                                long n = (long)(int)(c.V0) * (long)(int)(c.V0);
                                c.LO = (uint)n;
                                c.HI = (uint)(n >> 32);
                                _m.WriteU32((uint)(c.S5 + 8), c.V0);
                                c.V0 = _m.ReadU32((uint)(c.S0 + 40));
                                c.V1 = c.A2 + c.A1;
                                c.V0 = c.V0 + 400;
                                c.T0 = c.LO;
                                c.V1 = c.V1 + c.T0;
                                // Same squared-distance reject as in func_800344A0: a sum above
                                // word +40 plus 400 skips the entry.
                                c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
                                if (c.V0 != 0)
                                {
                                    c.A0 = c.S1 + 16;
                                }
                                else
                                {
                                    c.A0 = c.S1 + 16;
                                    c.A1 = c.S0;
                                    c.RA = 0x800347D8;
                                    func_800348AC(c, m);
                                    c.V1 = 1;
                                    // A hit returns the entry pointer itself rather than 1.
                                    if (c.V0 == c.V1)
                                    {
                                        c.V0 = c.S0;
                                        goto L3;
                                    }
                                    c.V0 = c.S0;
                                }
                            }
                        }
                    }
                    L1:
                    c.S2 = c.S2 - 1;
                    // Only the low byte of the remaining count ends the loop.
                    c.V0 = c.S2 & 255;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S3 = c.S3 + 2;
                }
                c.S3 = c.S3 + 2;
            }
            c.V0 = 0;
            L3:
            c.RA = _m.ReadU32((uint)(c.SP + 60));
            c.FP = _m.ReadU32((uint)(c.SP + 56));
            c.S7 = _m.ReadU32((uint)(c.SP + 52));
            c.S6 = _m.ReadU32((uint)(c.SP + 48));
            c.S5 = _m.ReadU32((uint)(c.SP + 44));
            c.S4 = _m.ReadU32((uint)(c.SP + 40));
            c.S3 = _m.ReadU32((uint)(c.SP + 36));
            c.S2 = _m.ReadU32((uint)(c.SP + 32));
            c.S1 = _m.ReadU32((uint)(c.SP + 28));
            c.S0 = _m.ReadU32((uint)(c.SP + 24));
            c.SP += 64;
            return;
        }
        
        /// <summary>
        /// Finds an entry in the 44-byte table matched to the entry at A0 by its flag halfword at
        /// +32, using no stack frame. If bits 0-6 equal bits 7-13, it returns 0. Otherwise it scans
        /// the table for the first entry whose bits 14-15 are 01 (value 16384) and whose bits 0-6
        /// equal the given entry's bits 7-13, returning its pointer or 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034828(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.V0 = _m.ReadU16((uint)(c.A0 + 32));
            c.V1 = c.V0 & 16256;
            c.V0 = c.V0 & 127;
            // For example, flags 0x0283 give bits 0-6 = 3 and bits 7-13 = 640 >> 7 = 5, so the
            // scan looks for an entry whose low field is 5.
            c.V1 = c.V1 >> 7;
            if (c.V0 != c.V1)
            {
                c.V0 = c.V0 = 2148466688;
            }
            else
            {
                c.V0 = c.V0 = 2148466688;
                c.V0 = 0;
                return;
            }
            c.V0 = _m.ReadU32((uint)(c.V0 - 4484));
            c.V0 = _m.ReadU32((uint)(c.V0 + 80));
            // The count is a 16-bit halfword at +8 of the same header whose +12 is the entry base;
            // a count of 0 skips the loop and returns 0.
            c.A1 = _m.ReadU16((uint)(c.V0 + 8));
            c.A2 = _m.ReadU32((uint)(c.V0 + 12));
            if ((int)(c.A1) > 0)
            {
                c.A3 = 16384;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = _m.ReadU16((uint)(c.A2 + 32));
                    c.V0 = c.A0 & 49152;
                    if (c.V0 != c.A3)
                    {
                        c.V0 = c.A0 & 127;
                    }
                    else
                    {
                        c.V0 = c.A0 & 127;
                        if (c.V0 == c.V1)
                        {
                            goto L0;
                        }
                    }
                    // A1 reaches 0 only when the scan runs off the end; a match jumps out with A1
                    // at least 1.
                    c.A1 = c.A1 - 1;
                    if ((int)(c.A1) <= 0)
                    {
                        break;
                    }
                    c.A2 = c.A2 + 44;
                }
                c.A2 = c.A2 + 44;
            }
            L0:
            if (c.A1 == 0)
            {
                c.V0 = 0;
                return;
            }
            c.V0 = 0;
            // A2 points at the matching entry.
            c.V0 = c.A2;
        }
        
        /// <summary>
        /// Exact box test used by both searches; A0 points to three 16-bit coordinates and A1 to an
        /// entry. It builds the 16-bit offset from the entry's halfwords at +20, +24 and +28 to the
        /// point, on the stack. It passes that offset to func_800A4588 with both A1 and A2 pointing
        /// at it, so the checks read whatever that call leaves there. Each component's magnitude is
        /// then compared with the unsigned halfwords at +34, +36 and +38. V0 is 1 only when all
        /// three pass, and the three halfwords are then copied to 2148466688-7400.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800348AC(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            c.SP -= 32;
            _m.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            _m.WriteU32(c.SP + 28, c.RA);
            c.V0 = _m.ReadU16((uint)(c.A0));
            c.V1 = _m.ReadU16((uint)(c.S0 + 20));
            c.A1 = c.SP + 16;
            // Each difference is stored as a 16-bit value, so it wraps modulo 65536.
            c.V0 = c.V0 - c.V1;
            _m.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
            c.V0 = _m.ReadU16((uint)(c.A0 + 2));
            c.V1 = _m.ReadU16((uint)(c.S0 + 24));
            c.A2 = c.A1;
            c.V0 = c.V0 - c.V1;
            _m.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
            c.V0 = _m.ReadU16((uint)(c.A0 + 4));
            c.V1 = _m.ReadU16((uint)(c.S0 + 28));
            c.A0 = c.S0;
            c.V0 = c.V0 - c.V1;
            _m.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
            c.RA = 0x800348FC;
            func_800A4588(c, m);
            c.V0 = _m.ReadU16((uint)(c.SP + 16));
            c.V1 = _m.ReadU16((uint)(c.S0 + 34));
            c.V0 = c.V0 << 16;
            // Sign-extends, then takes the absolute value with a mask: for -5 the mask is all
            // ones, -5 xor mask = 4, and 4 minus -1 = 5; positive values pass unchanged.
            c.A0 = (uint)((int)(c.V0) >> 16);
            c.V0 = (uint)((int)(c.V0) >> 31);
            c.A0 = c.A0 ^ c.V0;
            c.A0 = c.A0 - c.V0;
            // Rejects when the magnitude exceeds the extent; a magnitude equal to the extent
            // passes.
            c.V1 = (uint)((int)(c.V1) < (int)(c.A0) ? 1 : 0);
            if (c.V1 != 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = 0;
                c.V0 = _m.ReadU16((uint)(c.SP + 18));
                c.V1 = _m.ReadU16((uint)(c.S0 + 36));
                c.V0 = c.V0 << 16;
                c.A0 = (uint)((int)(c.V0) >> 16);
                c.V0 = (uint)((int)(c.V0) >> 31);
                c.A0 = c.A0 ^ c.V0;
                c.A0 = c.A0 - c.V0;
                c.V1 = (uint)((int)(c.V1) < (int)(c.A0) ? 1 : 0);
                if (c.V1 != 0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = 0;
                    c.A2 = _m.ReadU16((uint)(c.SP + 20));
                    c.V1 = _m.ReadU16((uint)(c.S0 + 38));
                    c.V0 = c.A2 << 16;
                    c.A0 = (uint)((int)(c.V0) >> 16);
                    c.V0 = (uint)((int)(c.V0) >> 31);
                    c.A0 = c.A0 ^ c.V0;
                    c.A0 = c.A0 - c.V0;
                    c.V1 = (uint)((int)(c.V1) < (int)(c.A0) ? 1 : 0);
                    if (c.V1 != 0)
                    {
                        c.V0 = 0;
                    }
                    else
                    {
                        c.V0 = 0;
                        c.V0 = 1;
                        c.V1 = 2148466688;
                        // The x and y halfwords are copied as one 32-bit word, and z separately as
                        // a halfword at +4.
                        c.A1 = _m.ReadU32((uint)(c.SP + 16));
                        c.A0 = c.V1 - 7400;
                        _m.WriteU16((uint)(c.A0 + 4), (ushort)c.A2);
                        _m.WriteU32((uint)(c.V1 - 7400), c.A1);
                    }
                }
            }
            c.RA = _m.ReadU32((uint)(c.SP + 28));
            c.S0 = _m.ReadU32((uint)(c.SP + 24));
            c.SP += 32;
            return;
        }
        
    }
}
