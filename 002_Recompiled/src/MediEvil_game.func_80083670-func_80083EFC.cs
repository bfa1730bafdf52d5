using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using Hexa.NET.ImGui;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Returns in V0 whether the flag state is on, treating either bit 131072 of the word at
        /// +1644 or bit 8388608 of the word at +1652 of the GP+1384 object as set. When set, it
        /// writes 1 to the +91 byte; if GP+1952 holds 1 it calls func_80046D74(2, 1) and returns 1
        /// with that word kept, otherwise it zeroes the word and returns 0. When clear, it writes 0
        /// to the byte, zeroes GP+1952 and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80083670(CpuContext c, IMemory m) {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
            // InvalidCastException.
            PSMemory a = (PSMemory)m;

            c.A0 = a.ReadU32(c.GP + 1384u);
            // A 24-byte frame keeps RA at SP+16 so it survives the call to func_80046D74, which is
            // set up by overwriting RA.
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, (uint)c.RA);
            c.V0 = a.ReadU32(c.A0 + 1644u);
            c.V1 = 131072u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                c.V1 = 8388608u;
            } else {
                c.V1 = 8388608u;
                // Reached only when bit 131072 is clear; bit 8388608 of the +1652 word is the
                // second way into the flagged path.
                c.V0 = a.ReadU32(c.A0 + 1652u);
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0) {
                    goto L_80083714;
                }
            }
            // Flagged path: the root is followed through its +60, +116 and +96 fields to the
            // object whose byte +91 is written; this same chain recurs in the routines below.
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 60u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V1 = a.ReadU32(c.V0 + 96u);
            c.V0 = 1u;
            a.WriteU8(c.V1 + 91u, (byte)c.V0);
            c.V1 = a.ReadU32(c.GP + 1952u);
            c.V0 = 1u;
            // Only an exact 1 at GP+1952 takes the call and the result 1; any other value, such as
            // 2, falls through to clearing the word and returning 0.
            if (c.V1 != c.V0) {
                c.A0 = 2u;
                goto L_800836DC;
            }
            c.A0 = 2u;
            c.A1 = c.V0;
            c.RA = 2148021988u;
            func_80046D74(c, m);
            c.V0 = 1u;
            goto L_80083748;
        // Neither bit set: the +91 byte is cleared instead, and the code falls into the shared
        // exit that zeroes GP+1952 and returns 0.
        L_80083714:
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 60u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 96u);
            a.WriteU8(c.V0 + 91u, (byte)0u);
        L_800836DC:
            a.WriteU32(c.GP + 1952u, 0u);
            c.V0 = 0u;
        L_80083748:
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        
        /// <summary>
        /// Per-call update of the three slots. When neither flag bit on the GP+1384 object is set,
        /// it only calls func_80046D74(1, 1), and calls it once more if GP+1952 is then zero.
        /// Otherwise it refills the slots, then for each slot updates a counter and runs work on
        /// every 4th and every 16th count. On some calls with mode byte 0 it feeds a total to
        /// func_8005E104, and it advances the tick counter at record+72. It always returns 0 with
        /// GP+1952 cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008372C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            // An 80-byte frame: SP+40..76 hold saved registers, SP+16 is written before calls as
            // an extra argument word, and SP+24, 28 and 32 keep the mode byte, its word copy and
            // the byte times 4 across the calls in the loop.
            c.SP = c.SP - 80u;
            a.WriteU32(c.SP + 76u, (uint)c.RA);
            a.WriteU32(c.SP + 72u, (uint)c.FP);
            a.WriteU32(c.SP + 68u, (uint)c.S7);
            a.WriteU32(c.SP + 64u, (uint)c.S6);
            a.WriteU32(c.SP + 60u, (uint)c.S5);
            a.WriteU32(c.SP + 56u, (uint)c.S4);
            a.WriteU32(c.SP + 52u, (uint)c.S3);
            a.WriteU32(c.SP + 48u, (uint)c.S2);
            a.WriteU32(c.SP + 44u, (uint)c.S1);
            a.WriteU32(c.SP + 40u, (uint)c.S0);
            // S4 is the record; the byte at +6 of the root's +12 object is kept at SP+24 as the
            // mode byte, which later picks table columns and call arguments.
            c.S4 = a.ReadU32(c.V0 + 144u);
            c.V1 = a.ReadU32(c.V0 + 60u);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU8(c.V0 + 6u);
            c.V1 = a.ReadU32(c.V1 + 116u);
            a.WriteU8(c.SP + 24u, (byte)c.V0);
            c.V1 = a.ReadU32(c.V1 + 96u);
            c.V0 = 1u;
            // The +91 byte is set to 1 on every call before the flag test; within this routine
            // only the 80-tick limit and a -1 from func_8005E1DC clear it again.
            a.WriteU8(c.V1 + 91u, (byte)c.V0);
            c.A0 = a.ReadU32(c.GP + 1384u);
            c.V0 = a.ReadU32(c.A0 + 1644u);
            c.V1 = 131072u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                c.FP = 0u;
            } else {
                c.FP = 0u;
                c.V0 = a.ReadU32(c.A0 + 1652u);
                c.V1 = 8388608u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0) {
                    goto L_80083BDC;
                }
            }
            // Flagged path: FP counts slots 0..2, S5 counts occupied slots, S3 steps by 104
            // through the entry table, and S1, S2 and S7 step through the per-slot counters and
            // slot words.
            c.S5 = c.FP;
            c.S3 = c.FP;
            c.S7 = c.FP;
            c.T0 = a.ReadU8(c.SP + 24u);
            c.S1 = c.S4;
            c.T1 = c.T0 << 2;
            // Byte times 4 indexes 4-byte tables further down; for example, mode 2 selects offset
            // 8.
            a.WriteU32(c.SP + 28u, (uint)c.T0);
            a.WriteU32(c.SP + 32u, (uint)c.T1);
            c.V0 = a.ReadU32(c.A0 + 1652u);
            c.S2 = c.S4;
            // S6 is 1 exactly when bit 23 (8388608) of +1652 is set, and 0 when only bit 131072
            // led here. It tells func_80083E18 how to refill the slots, and later picks 16 over 8,
            // the -9884 table over -9892, and whether the 80-tick limit applies.
            c.S6 = c.V0 >> 23;
            c.S6 = c.S6 & 1u;
            c.A0 = c.S6;
            c.RA = 2148022256u;
            func_80083E18(c, m);
        L_80083818:

            Interrupts.Poll(c, m);

            c.S0 = a.ReadU32(c.S2 + 4u);
            // An occupied slot sets bit 0 of the halfword at +28 of its table entry; an empty slot
            // clears that bit and skips all other work, leaving its counter and S5 unchanged.
            if (c.S0 != 0) {
                c.V0 = a.ReadU32(c.S4);
                c.V1 = a.ReadU32(c.V0 + 32u);
                c.V1 = c.S3 + c.V1;
                c.V0 = a.ReadU16(c.V1 + 28u);
                c.V0 = c.V0 | 1u;
                a.WriteU16(c.V1 + 28u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.S2 + 16u);
                // The slot at record+4+4i is compared with the word 12 bytes later at
                // record+16+4i. A match increments the slot's counter at record+28+2i; a change
                // resets it to 0, so a new value runs the periodic work at once. Both cases add to
                // S5.
                if (c.S0 == c.V0) {
                    c.S5 = c.S5 + 1u;
                } else {
                    c.S5 = c.S5 + 1u;
                    a.WriteU16(c.S1 + 28u, (ushort)0u);
                    goto L_800838FC;
                }
                // S4+S7 and S1 address the same counter, since both start at the record and step
                // by 2.
                c.V1 = c.S4 + c.S7;
                c.V0 = a.ReadU16(c.V1 + 28u);
                c.V0 = c.V0 + 1u;
                a.WriteU16(c.V1 + 28u, (ushort)c.V0);
                goto L_800838FC;
            }
            c.V0 = a.ReadU32(c.S4);
            c.V1 = a.ReadU32(c.V0 + 32u);
            c.V1 = c.S3 + c.V1;
            c.V0 = a.ReadU16(c.V1 + 28u);
            c.V0 = c.V0 & 65534u;
            a.WriteU16(c.V1 + 28u, (ushort)c.V0);
            goto L_80083B9C;
        L_800838FC:
            c.V0 = a.ReadU16(c.S1 + 28u);
            c.V0 = c.V0 & 3u;
            if (c.V0 != 0) {
                c.A0 = c.S0;
                goto L_80083A68;
            }
            c.A0 = c.S0;
            // A1 is found in two steps: the +12 word of the GP+1384 object picks a 48-byte row
            // (index*3<<4) of the table at 2148401152-3324, and that row's +36 pointer is indexed
            // by the object's +1624 word in 12-byte items (index*3<<2), taking the item's +4 word.
            // For example, indexes 2 and 1 give row offset 96 and item offset 12.
            c.T0 = 2148401152u;
            c.T0 = c.T0 - 3324u;
            c.A1 = a.ReadU32(c.GP + 1384u);
            c.A2 = 0u;
            c.V1 = a.ReadU32(c.A1 + 12u);
            c.A1 = a.ReadU32(c.A1 + 1624u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.T0;
            c.V1 = a.ReadU32(c.V0 + 36u);
            c.V0 = c.A1 << 1;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            a.WriteU32(c.SP + 16u, 0u);
            c.V1 = c.V1 + c.V0;
            c.A1 = a.ReadU32(c.V1 + 4u);
            c.A3 = c.A2;
            c.RA = 2148022448u;
            func_800483F8(c, m);
            c.T1 = a.ReadU32(c.SP + 28u);
            c.T0 = 1u;
            // Mode 1 adds a second func_800483F8 call on the word at +1328 of the GP+1384 object.
            if (c.T1 != c.T0) {
                c.V0 = 2148401152u;
                goto L_800839DC;
            }
            c.V0 = 2148401152u;
            c.A1 = a.ReadU32(c.V0 - 2124u);
            c.V0 = a.ReadU32(c.GP + 1384u);
            c.A2 = 0u;
            a.WriteU32(c.SP + 16u, 0u);
            c.A0 = a.ReadU32(c.V0 + 1328u);
            c.A3 = c.A2;
            c.RA = 2148022492u;
            func_800483F8(c, m);
        L_800839DC:
            c.V0 = a.ReadU32(c.S0 + 84u);
            // func_80043C44 runs only when the slot's +84 word is non-negative as a signed value
            // and the byte at +135 of its +8 object is nonzero; it receives 4 in A3 and 8 as the
            // stack word.
            if ((int)c.V0 >= 0) {
                c.V0 = a.ReadU32(c.S0 + 8u);
                c.V0 = a.ReadU8(c.V0 + 135u);
                if (c.V0 == 0) {
                    c.V0 = 8u;
                    goto L_80083A68;
                }
                c.V0 = 8u;
                a.WriteU32(c.SP + 16u, c.V0);
                c.A0 = c.S0;
                c.A1 = 2148007936u;
                c.A1 = c.A1 + 15700u;
                c.A2 = 2147745792u;
                c.A2 = c.A2 + 15888u;
                c.A3 = 4u;
                c.RA = 2148022564u;
                func_80043C44(c, m);
            }
        L_80083A68:
            c.V0 = a.ReadU32(c.S0 + 108u);
            c.V1 = a.ReadU32(c.V0 + 16u);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 6u);
            if (c.V0 == 0) {
                c.V0 = a.ReadU16(c.S0 + 36u);
                a.WriteU16(c.V1 + 0u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S0 + 40u);
                a.WriteU16(c.V1 + 2u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S0 + 44u);
                c.T1 = 1u;
                a.WriteU16(c.V1 + 6u, (ushort)c.T1);
                a.WriteU16(c.V1 + 4u, (ushort)c.V0);
            }
            c.V0 = a.ReadU16(c.S1 + 28u);
            // Counts divisible by 16 run the longer sequence; with a steady slot that happens at
            // counts 0, 16, 32 and so on, each also a divisible-by-4 count.
            c.V0 = c.V0 & 15u;
            if (c.V0 != 0) {
                c.T0 = 1u;
            } else {
                c.T0 = 1u;
                // With S6 = 1, the word at mode*4 in the table at 2148466688-9884 is stored at
                // 2148401152-2140; otherwise the -9892 table feeds 2148401152-2160. In both cases
                // A0 is the destination minus 4.
                if (c.S6 != c.T0) {
                    c.V1 = 2148401152u;
                    goto L_80083B10;
                }
                c.V1 = 2148401152u;
                c.V1 = 2148401152u;
                c.A0 = c.V1 - 2140u;
                c.T1 = a.ReadU32(c.SP + 32u);
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 9884u;
                c.V0 = c.T1 + c.V0;
                c.V0 = a.ReadU32(c.V0 + 0u);
                c.A0 = c.A0 - 4u;
                a.WriteU32(c.V1 - 2140u, c.V0);
                goto L_80083B30;
            L_80083B10:
                c.A0 = c.V1 - 2160u;
                c.T0 = a.ReadU32(c.SP + 32u);
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 9892u;
                c.V0 = c.T0 + c.V0;
                c.V0 = a.ReadU32(c.V0 + 0u);
                c.A0 = c.A0 - 4u;
                a.WriteU32(c.V1 - 2160u, c.V0);
            L_80083B30:
                c.RA = 2148022744u;
                // func_8004E820 gets that address minus 4, then func_8006820C gets the current
                // word at root+64 with 1, before that word is replaced.
                func_8004E820(c, m);
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.A0 = a.ReadU32(c.V0 + 64u);
                c.A1 = 1u;
                c.RA = 2148022768u;
                func_8006820C(c, m);
                c.T1 = a.ReadU32(c.SP + 28u);
                c.T0 = 1u;
                // Mode 1 selects 85 and any other mode 84 as the first argument. The V0 from
                // func_80066E28 is stored at root+64, so the next multiple-of-16 count passes it
                // to func_8006820C.
                if (c.T1 != c.T0) {
                    c.A0 = 84u;
                    goto L_80083B98;
                }
                c.A0 = 84u;
                c.A0 = 85u;
            L_80083B98:
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 2148022808u;
                func_80066E28(c, m);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                a.WriteU32(c.V1 + 64u, c.V0);
            }
        L_80083B9C:
            c.S3 = c.S3 + 104u;
            c.S7 = c.S7 + 2u;
            c.S1 = c.S1 + 2u;
            c.FP = c.FP + 1u;
            c.V0 = (uint)(c.FP < 3u ? 1 : 0);
            if (c.V0 == 0) {
                goto L_80083BF0;
            }
            c.S2 = c.S2 + 4u;
            goto L_80083818;
        L_80083BF0:
            c.S2 = c.S2 + 4u;
            // The timer block runs only for mode 0, and only when the tick counter at record+72 is
            // a multiple of 4.
            c.V0 = a.ReadU8(c.SP + 24u);
            if (c.V0 == 0) {
                c.V0 = a.ReadU16(c.S4 + 72u);
                c.V0 = c.V0 & 3u;
                if (c.V0 == 0) {
                    if (c.S6 != 0) {
                        // The base is 16 with S6 set and 8 otherwise. It is multiplied by the
                        // occupied-slot count, with 0 treated as 1, so results range from 8 to 48;
                        // for example, S6 = 1 with two occupied slots gives 32.
                        c.A1 = 16u;
                        goto L_80083C40;
                    }
                    c.A1 = 16u;
                    c.A1 = 8u;
                L_80083C40:
                    if ((int)c.S5 > 0) {
                        c.V0 = c.S5;
                        goto L_80083C58;
                    }
                    c.V0 = c.S5;
                    c.V0 = 1u;
                L_80083C58:
                    long product;
                    // The signed 64-bit product is split into LO and HI as a multiply would; only
                    // LO is passed on.
                    product = ((long)(int)c.A1 * (long)(int)c.V0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.S0 = 2148401152u;
                    c.V0 = a.ReadU32(c.GP + 1384u);
                    c.S0 = c.S0 - 3324u;
                    c.V1 = a.ReadU32(c.V0 + 12u);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S0;
                    // Both calls take the signed halfword at +44 of the same 48-byte row used for
                    // func_800483F8.
                    c.A0 = (uint)(short)a.ReadU16(c.V0 + 44u);
                    c.A1 = c.LO;
                    c.A2 = 0u;
                    c.RA = 2148023004u;
                    func_8005E104(c, m);
                    c.V0 = a.ReadU32(c.GP + 1384u);
                    c.V1 = a.ReadU32(c.V0 + 12u);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.S0;
                    c.A0 = (uint)(short)a.ReadU16(c.V0 + 44u);
                    c.RA = 2148023048u;
                    func_8005E1DC(c, m);
                    c.V1 = 4294967295u;
                    // A return of 4294967295 (-1) from func_8005E1DC calls func_8006B034(18) and
                    // clears the +91 byte.
                    if (c.V0 == c.V1) {
                        c.A0 = 18u;
                        c.RA = 2148023068u;
                        func_8006B034(c, m);
                        c.V0 = 528482304u;
                        c.V0 = a.ReadU32(c.V0 + 164u);
                        c.V0 = a.ReadU32(c.V0 + 60u);
                        c.V0 = a.ReadU32(c.V0 + 116u);
                        c.V0 = a.ReadU32(c.V0 + 96u);
                        a.WriteU8(c.V0 + 91u, (byte)0u);
                    }
                }
            }
            // The tick counter at record+72 advances on every flagged call and wraps as 16 bits.
            c.V0 = a.ReadU16(c.S4 + 72u);
            c.V1 = c.V0 + 1u;
            c.V0 = 1u;
            if (c.S6 != c.V0) {
                a.WriteU16(c.S4 + 72u, (ushort)c.V1);
                goto L_80083D1C;
            }
            a.WriteU16(c.S4 + 72u, (ushort)c.V1);
            // With S6 = 1 the counter is compared, sign-extended, against 80. On the call that
            // brings it to 80, GP+1952 and the +91 byte are cleared; without S6 there is no limit.
            c.V0 = c.V1 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = 80u;
            if (c.V0 != c.V1) {
                goto L_80083D1C;
            }
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 60u);
            c.V0 = a.ReadU32(c.V0 + 116u);
            c.V0 = a.ReadU32(c.V0 + 96u);
            a.WriteU32(c.GP + 1952u, 0u);
            a.WriteU8(c.V0 + 91u, (byte)0u);
            goto L_80083D1C;
        L_80083BDC:
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2148023208u;
            func_80046D74(c, m);
        L_80083D1C:
            c.V0 = a.ReadU32(c.GP + 1952u);
            if (c.V0 != 0) {
                c.A0 = 1u;
                goto L_80083D44;
            }
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2148023232u;
            func_80046D74(c, m);
        L_80083D44:
            c.RA = a.ReadU32(c.SP + 76u);
            c.FP = a.ReadU32(c.SP + 72u);
            c.S7 = a.ReadU32(c.SP + 68u);
            c.S6 = a.ReadU32(c.SP + 64u);
            c.S5 = a.ReadU32(c.SP + 60u);
            c.S4 = a.ReadU32(c.SP + 56u);
            c.S3 = a.ReadU32(c.SP + 52u);
            c.S2 = a.ReadU32(c.SP + 48u);
            c.S1 = a.ReadU32(c.SP + 44u);
            c.S0 = a.ReadU32(c.SP + 40u);
            c.V0 = 0u;
            a.WriteU32(c.GP + 1952u, 0u);
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// Pushes record state into its entry table. func_8004B820 is called on record+80 with
        /// 2148401152-2288, the root's +60 pointer, the +96 object of the usual chain and 8 on the
        /// stack. Then fields from +80 are reset, the halfword at record+76 is copied to three
        /// halfwords 8 bytes apart from 2148466688+14788, and func_800A4F4C gets that address and
        /// record+80. If the signed byte at root+92 is 2, func_80083EFC runs; func_8005605C always
        /// finishes with the record's +0 pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80083BF8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 40u;
            c.A1 = 2148401152u;
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.A1 = c.A1 - 2288u;
            a.WriteU32(c.SP + 32u, (uint)c.RA);
            a.WriteU32(c.SP + 28u, (uint)c.S1);
            a.WriteU32(c.SP + 24u, (uint)c.S0);
            c.V0 = a.ReadU32(c.V1 + 60u);
            c.S1 = a.ReadU32(c.V1 + 144u);
            c.A0 = a.ReadU32(c.V0 + 116u);
            c.V0 = 8u;
            c.S0 = c.S1 + 80u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.A2 = a.ReadU32(c.V1 + 60u);
            c.A3 = a.ReadU32(c.A0 + 96u);
            c.A0 = c.S0;
            c.RA = 2148023360u;
            func_8004B820(c, m);
            // These writes set record+80 and +88 (words) and +96 (halfword) to 4096, and the words
            // at +84 and +92 to zero, overwriting the front of the area passed to func_8004B820.
            // The words at +100..108 read below are not written here.
            c.V0 = 4096u;
            a.WriteU32(c.S1 + 80u, c.V0);
            a.WriteU32(c.S1 + 88u, c.V0);
            a.WriteU16(c.S1 + 96u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 76u);
            c.A0 = 2148466688u;
            a.WriteU32(c.S1 + 84u, 0u);
            a.WriteU32(c.S1 + 92u, 0u);
            a.WriteU16(c.A0 + 14788u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 76u);
            c.A0 = c.A0 + 14788u;
            a.WriteU16(c.A0 + 8u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S1 + 76u);
            c.A1 = c.S0;
            a.WriteU16(c.A0 + 16u, (ushort)c.V0);
            c.RA = 2148023424u;
            func_800A4F4C(c, m);
            // A1 counts entries 0..2 while A0 steps by 104 into the table at *(record+0)+32,
            // re-read on each pass; each entry gets record+100, +104 and +108 at +60, +64 and +68.
            c.A1 = 0u;
            c.A0 = c.A1;
        L_80083D78:

            Interrupts.Poll(c, m);

            c.V0 = a.ReadU32(c.S1 + 0u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.S1 + 100u);
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.V0 + 60u, c.V1);
            c.V0 = a.ReadU32(c.S1 + 0u);
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.S1 + 104u);
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.V0 + 64u, c.V1);
            c.V0 = a.ReadU32(c.S1 + 0u);
            c.A1 = c.A1 + 1u;
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.S1 + 108u);
            c.V0 = c.A0 + c.V0;
            a.WriteU32(c.V0 + 68u, c.V1);
            c.V0 = (uint)(c.A1 < 3u ? 1 : 0);
            if (c.V0 == 0) {
                goto L_80083EE0;
            }
            c.A0 = c.A0 + 104u;
            goto L_80083D78;
        L_80083EE0:
            c.A0 = c.A0 + 104u;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            // The byte is compared sign-extended, so only exactly 2 triggers func_80083EFC.
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.RA = 2148023552u;
                func_80083EFC(c, m);
            }
            c.A0 = a.ReadU32(c.S1 + 0u);
            c.RA = 2148023564u;
            func_8005605C(c, m);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }

        /// <summary>
        /// Calls func_80056A18 with the record's +0 word, the same pointer func_80083BF8 passes to
        /// func_8005605C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80083D20(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, (uint)c.RA);
            c.V0 = a.ReadU32(c.V0 + 144u);
            c.A0 = a.ReadU32(c.V0 + 0u);
            c.RA = 2148023620u;
            func_80056A18(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Does nothing unless the root's +128 word is nonzero. Otherwise it reads three signed
        /// halfwords from the block at +16 of the object at GP+1392 and passes them with 1 to
        /// func_800485EC. They go unmodified when that object's +12 word is below 2 (signed), and
        /// offset by masked return values of func_800A43B8 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80083D54(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 28u, (uint)c.RA);
            a.WriteU32(c.SP + 24u, (uint)c.S2);
            a.WriteU32(c.SP + 20u, (uint)c.S1);
            a.WriteU32(c.SP + 16u, (uint)c.S0);
            c.V0 = a.ReadU32(c.V0 + 128u);
            if (c.V0 != 0) {
                c.V1 = a.ReadU32(c.GP + 1392u);
                c.V0 = a.ReadU32(c.V1 + 12u);
                c.S2 = a.ReadU32(c.V1 + 16u);
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (c.V0 == 0) {
                    c.A3 = 1u;
                } else {
                    c.A3 = 1u;
                    c.A0 = (uint)(short)a.ReadU16(c.S2 + 0u);
                    c.A1 = (uint)(short)a.ReadU16(c.S2 + 2u);
                    c.A2 = (uint)(short)a.ReadU16(c.S2 + 4u);
                    goto L_80083DFC;
                }
                c.RA = 2148023736u;
                func_800A43B8(c, m);
                c.S1 = (uint)(short)a.ReadU16(c.S2 + 0u);
                // The first value gets (r & 31) - 15, that is -15..+16; the second gets -(r & 15),
                // that is 0..-15; the third is treated like the first. For example, returns 37, 3
                // and 40 turn (100, 50, 20) into (90, 47, 13).
                c.V0 = c.V0 & 31u;
                c.S1 = c.S1 - 15u;
                c.S1 = c.S1 + c.V0;
                c.RA = 2148023756u;
                func_800A43B8(c, m);
                c.S0 = (uint)(short)a.ReadU16(c.S2 + 2u);
                c.V0 = c.V0 & 15u;
                c.S0 = c.S0 - c.V0;
                c.RA = 2148023772u;
                func_800A43B8(c, m);
                c.A0 = c.S1;
                c.A1 = c.S0;
                c.A3 = 1u;
                c.A2 = (uint)(short)a.ReadU16(c.S2 + 4u);
                c.V0 = c.V0 & 31u;
                c.A2 = c.A2 - 15u;
                c.A2 = c.A2 + c.V0;
            L_80083DFC:
                c.RA = 2148023808u;
                func_800485EC(c, m);
            }
            c.RA = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Refills the slot words at record+4..+12 from a list of 8-byte items at *(record+68),
        /// putting item i's first word into slot i while i is below a count and 0 into the
        /// remaining slots. A nonzero A0 takes the count from func_80048758(0, record+36, obj+16,
        /// obj+36), with obj the root's +60 pointer. A zero A0 gives a count of 1 when the +12 word
        /// of the GP+1948 object is nonzero, after storing that word into item 0, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80083E18(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 16u, (uint)c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 24u, (uint)c.RA);
            a.WriteU32(c.SP + 20u, (uint)c.S1);
            c.S1 = a.ReadU32(c.V0 + 144u);
            // func_800234C4 receives record+16, record+4 and 12 before the slots are rewritten;
            // func_8008372C later compares each new slot with the word at +16+4i.
            c.A2 = 12u;
            c.A0 = c.S1 + 16u;
            c.A1 = c.S1 + 4u;
            c.RA = 2148023880u;
            func_800234C4(c, m);
            if (c.S0 != 0) {
                c.A0 = 0u;
            } else {
                c.A0 = 0u;
                c.V0 = a.ReadU32(c.GP + 1948u);
                c.V1 = a.ReadU32(c.V0 + 12u);
                if (c.V1 == 0) {
                    c.A3 = 1u;
                } else {
                    c.A3 = 1u;
                    c.V0 = a.ReadU32(c.S1 + 68u);
                    a.WriteU32(c.V0 + 0u, (uint)c.V1);
                    goto L_80083EA8;
                }
                c.A3 = 0u;
                goto L_80083EA8;
            }
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.A3 = a.ReadU32(c.V0 + 60u);
            c.A1 = c.S1 + 36u;
            c.A2 = c.A3 + 16u;
            c.A3 = c.A3 + 36u;
            c.RA = 2148023964u;
            func_80048758(c, m);
            c.A3 = (uint)c.V0;
        L_80083EA8:
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A0 = c.S1;
        L_80083EB0:

            Interrupts.Poll(c, m);

            // Counts above 3 still fill only three slots. For example, a count of 2 puts the items
            // at list offsets 0 and 8 into slots 0 and 1, and slot 2 becomes 0; A1 advances only
            // when an item is used.
            c.V0 = (uint)(c.A1 < c.A3 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.A1 << 3;
            } else {
                c.V1 = c.A1 << 3;
                c.V0 = a.ReadU32(c.S1 + 68u);
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1 + 0u);
                c.A1 = c.A1 + 1u;
                a.WriteU32(c.A0 + 4u, (uint)c.V0);
                goto L_80083EDC;
            }
            a.WriteU32(c.A0 + 4u, 0u);
        L_80083EDC:
            c.A2 = c.A2 + 1u;
            c.V0 = (uint)(c.A2 < 3u ? 1 : 0);
            if (c.V0 == 0) {
                goto L_80083EF4;
            }
            c.A0 = c.A0 + 4u;
            goto L_80083EB0;
        L_80083EF4:
            c.A0 = c.A0 + 4u;
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// For each nonzero slot i, it builds a request at SP+40: halfword 4 at +0, the slot word
        /// at +8, halfword 0 at +12 and SP+24 at +20. It calls func_8003B578 with that request,
        /// copies the words then at SP+24..32 into +92, +96 and +100 of table entry i, and calls
        /// func_8002A180(SP+24, 3, 7, 2148466688-9876) with 6 as the stack word. Empty slots skip
        /// both calls and leave their entry unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80083EFC(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 88u;
            a.WriteU32(c.SP + 76u, (uint)c.S3);
            c.S3 = 0u;
            a.WriteU32(c.SP + 80u, (uint)c.S4);
            // S4 is the 12-byte buffer at SP+24 whose address goes into each request; it is
            // re-read after func_8003B578 and reused as the first argument of func_8002A180.
            c.S4 = c.SP + 24u;
            a.WriteU32(c.SP + 84u, (uint)c.RA);
            a.WriteU32(c.SP + 72u, (uint)c.S2);
            a.WriteU32(c.SP + 68u, (uint)c.S1);
            a.WriteU32(c.SP + 64u, (uint)c.S0);
            c.S2 = a.ReadU32(c.V0 + 144u);
            c.S0 = c.S3;
            c.S1 = c.S2 + 4u;
        L_80083F20:

            Interrupts.Poll(c, m);

            c.V0 = a.ReadU32(c.S1 + 0u);
            if (c.V0 == 0) {
                c.V0 = 4u;
                goto L_80083F50;
            }
            c.V0 = 4u;
            a.WriteU16(c.SP + 40u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.S1 + 0u);
            c.A0 = c.SP + 40u;
            a.WriteU16(c.SP + 52u, (ushort)0u);
            a.WriteU32(c.SP + 60u, (uint)c.S4);
            a.WriteU32(c.SP + 48u, (uint)c.V0);
            c.RA = 2148024160u;
            func_8003B578(c, m);
            c.A0 = c.S4;
            c.V0 = a.ReadU32(c.S2 + 0u);
            c.A1 = 3u;
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.SP + 24u);
            c.V0 = c.S0 + c.V0;
            a.WriteU32(c.V0 + 92u, c.V1);
            c.V0 = a.ReadU32(c.S2 + 0u);
            c.A2 = 7u;
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.SP + 28u);
            c.V0 = c.S0 + c.V0;
            a.WriteU32(c.V0 + 96u, c.V1);
            c.V0 = a.ReadU32(c.S2 + 0u);
            c.A3 = 2148466688u;
            c.A3 = c.A3 - 9876u;
            c.V0 = a.ReadU32(c.V0 + 32u);
            c.V1 = a.ReadU32(c.SP + 32u);
            c.V0 = c.S0 + c.V0;
            a.WriteU32(c.V0 + 100u, c.V1);
            c.V0 = 6u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 2148024252u;
            func_8002A180(c, m);
        L_80083F50:
            c.S0 = c.S0 + 104u;
            c.S3 = c.S3 + 1u;
            c.V0 = (uint)(c.S3 < 3u ? 1 : 0);
            if (c.V0 == 0) {
                goto L_80083FBC;
            }
            c.S1 = c.S1 + 4u;
            goto L_80083F20;
        L_80083FBC:
            c.S1 = c.S1 + 4u;
            c.RA = a.ReadU32(c.SP + 84u);
            c.S4 = a.ReadU32(c.SP + 80u);
            c.S3 = a.ReadU32(c.SP + 76u);
            c.S2 = a.ReadU32(c.SP + 72u);
            c.S1 = a.ReadU32(c.SP + 68u);
            c.S0 = a.ReadU32(c.SP + 64u);
            c.SP = c.SP + 88u;
        }
    }
}
