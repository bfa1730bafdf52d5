/*
 * Turns ids stored in a list of 8-byte records into pointers to matching 12-byte table entries,
 * and runs a per-object setup that fills a parameter block and then branches on a state byte
 * through a five-word table. Every method works on the CpuContext registers and PSMemory, takes
 * arguments in A0–A3 and rereads a shared object pointer from offset 164 of a fixed base.
 * func_80010808_ac pushes a 40-byte frame holding S0, S1, S2 and RA, and its branches either run
 * inline or go through Dispatcher.Call and return without popping that frame. The five methods
 * after it repeat those branch bodies and end by popping the same frame, so they are only valid
 * while that frame and S2 are still live.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_ac {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800106AC_ac(CpuContext c, IMemory m) {
        // The cast requires the memory object to be a PSMemory; any other IMemory throws
        // InvalidCastException.
        PSMemory a = (PSMemory)m;

        // T1 walks the records by their first (type) byte. A0, advanced by 4 below, tracks the
        // word at offset 4 of the same record. Both step by 8 per record, so they stay in
        // lockstep.
        c.T1 = c.A0;
        c.V1 = a.ReadU8(c.T1);
        c.V0 = 2;
        // A list whose first record has type 2 is empty, so the method returns at once and patches
        // nothing.
        if (c.V1 == c.V0) {
            c.V0 = 2148466688;
            return;
        }
        c.V0 = 2148466688;
        // The entry table is reached through the pointer at T0+24 and then the pointer at +96 of
        // that. The byte at +8 of that second object is the entry count, and the word at +12 is
        // the address of the first entry.
        c.T0 = c.V0 - 4508;
        c.A0 = c.A0 + 4;

        do {
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU8(c.T1);
            // Type 0 and type 1 records run the same scan. Any type other than 0, 1 or 2 only
            // advances A0, so that A0 stays on offset 4 of the next record.
            if (c.V1 == 0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                if (c.V1 == c.V0) {
                    goto L0;
                }
                c.A0 = c.A0 + 8;
                goto L2;
            }
            c.V0 = a.ReadU32(c.T0 + 24);
            c.V0 = a.ReadU32(c.V0 + 96);
            c.V0 = a.ReadU8(c.V0 + 8);
            // With a count of zero there is nothing to scan, and the record is passed over through
            // L1.
            if (c.V0 == 0) {
                c.A2 = 0;
                goto L1;
            }
            c.A2 = 0;
            c.A3 = c.A2;

            // Each pass compares the halfword at +6 of the entry at A3 (A3 = index*12) with the
            // word at A0 and, on a match, overwrites that word with the entry's address. The scan
            // does not stop at a match and rereads the count on every pass; with a count of 3 it
            // checks offsets 0, 12 and 24.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.T0 + 24);
                c.V0 = a.ReadU32(c.V0 + 96);
                c.V0 = a.ReadU32(c.V0 + 12);
                c.A1 = c.A3 + c.V0;
                c.V1 = a.ReadU16(c.A1 + 6);
                c.V0 = a.ReadU32(c.A0);
                if (c.V0 == c.V1) {
                    a.WriteU32(c.A0, c.A1);
                }
                c.V0 = a.ReadU32(c.T0 + 24);
                c.V0 = a.ReadU32(c.V0 + 96);
                c.V0 = a.ReadU8(c.V0 + 8);
                c.A2 = c.A2 + 1;
                // The count is a byte (0–255), so the signed compare ends the loop after exactly
                // count passes.
                c.V0 = (uint)(((int)c.A2 < (int)c.V0) ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A3 = c.A3 + 12;
            }

            c.A3 = c.A3 + 12;
            c.A0 = c.A0 + 8;
            goto L2;

            // Type 1 records take this copy of the scan, which behaves the same as the type 0 one.
            L0: ;
            c.V0 = a.ReadU32(c.T0 + 24);
            c.V0 = a.ReadU32(c.V0 + 96);
            c.V0 = a.ReadU8(c.V0 + 8);
            if (c.V0 == 0) {
                c.A2 = 0;
            } else {
                c.A2 = 0;
                c.A3 = c.A2;

                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.T0 + 24);
                    c.V0 = a.ReadU32(c.V0 + 96);
                    c.V0 = a.ReadU32(c.V0 + 12);
                    c.A1 = c.A3 + c.V0;
                    c.V1 = a.ReadU16(c.A1 + 6);
                    c.V0 = a.ReadU32(c.A0);
                    if (c.V0 == c.V1) {
                        a.WriteU32(c.A0, c.A1);
                    }
                    c.V0 = a.ReadU32(c.T0 + 24);
                    c.V0 = a.ReadU32(c.V0 + 96);
                    c.V0 = a.ReadU8(c.V0 + 8);
                    c.A2 = c.A2 + 1;
                    c.V0 = (uint)(((int)c.A2 < (int)c.V0) ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A3 = c.A3 + 12;
                }

                c.A3 = c.A3 + 12;
            }
            L1: ;
            c.A0 = c.A0 + 8;
            // This is the shared step to the next 8-byte record. The walk ends only when a type
            // byte equals 2, so the list must be closed by such a record.
            L2: ;
            c.T1 = c.T1 + 8;
            c.V1 = a.ReadU8(c.T1);
            c.V0 = 2;
        } while (c.V1 != c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010808_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;

        // Pushes a 40-byte frame that saves S0, S1, S2 and RA at SP+24..36. SP+16..19 is used
        // later as a small argument buffer.
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 24, c.S0);
        // S0 is a fixed base, and the word at S0+164 is the object pointer (P below). P is reread
        // after calls rather than kept.
        c.S0 = 528482304;
        c.V0 = a.ReadU32(c.S0 + 164);
        a.WriteU32(c.SP + 36, c.RA);
        a.WriteU32(c.SP + 32, c.S2);
        a.WriteU32(c.SP + 28, c.S1);
        // S2 is the word at P+144; the branches set its word +4 to 0 or 1. S1 is the word at P+8,
        // the source of bytes +90 and +91 and word +100.
        c.S2 = a.ReadU32(c.V0 + 144);
        c.S1 = a.ReadU32(c.V0 + 8);
        c.RA = 2147551284;
        MediEvil_game.func_80047FC8(c, m);
        c.RA = 2147551292;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 458096640;
        c.V1 = c.V1 | 33205;
        // Forms the signed 64-bit product of the call result and the constant, and uses only HI.
        // The quotient q is HI shifted right by 5, minus the sign word of V0, which adds 1 when V0
        // is negative. q is then scaled to 300q through 5q, then 80q-5q = 75q, then times 4. The
        // halfword stored at P+98 is V0 minus that; for example, q = 2 removes 600.
        long b = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)((int)c.T0 >> 5);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.V1 = a.ReadU32(c.S0 + 164);
        c.A0 = c.A0 << 2;
        c.A1 = a.ReadU32(c.V1 + 140);
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 98, (ushort)c.V0);
        // The block at P+140 has its words +24, +0 and +4 cleared. Then func_80068788 receives the
        // byte at S1+91 in A0 and the address block+28 in A1.
        a.WriteU32(c.A1 + 24, 0);
        c.V0 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V0, 0);
        c.V0 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V0 + 4, 0);
        c.A1 = a.ReadU32(c.V1 + 140);
        c.A0 = a.ReadU8(c.S1 + 91);
        c.A1 = c.A1 + 28;
        c.RA = 2147551400;
        MediEvil_game.func_80068788(c, m);
        // From here on V1 keeps P, but the block pointer at P+140 is reloaded before every field
        // write.
        c.V1 = a.ReadU32(c.S0 + 164);
        c.V0 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V0 + 40, 0);
        c.A0 = a.ReadU32(c.V1 + 140);
        c.V0 = 67;
        a.WriteU32(c.A0 + 44, c.V0);
        c.A0 = a.ReadU32(c.V1 + 140);
        c.V0 = a.ReadU32(c.S1 + 100);
        a.WriteU32(c.A0 + 48, c.V0);
        c.A0 = a.ReadU32(c.V1 + 140);
        c.V0 = 62500;
        a.WriteU32(c.A0 + 52, c.V0);
        // Copies the halfword at a fixed address into both halves of the word at block+56; for
        // example, 5 becomes 5<<16|5 = 327685.
        c.V0 = 2148401152;
        c.V0 = a.ReadU16(c.V0 + 4576);
        c.A1 = a.ReadU32(c.V1 + 140);
        c.A0 = c.V0 << 16;
        c.V0 = c.V0 | c.A0;
        a.WriteU32(c.A1 + 56, c.V0);
        c.A0 = a.ReadU32(c.V1 + 140);
        c.V0 = 10813440;
        a.WriteU32(c.A0 + 60, c.V0);
        c.A0 = a.ReadU32(c.V1 + 140);
        c.V0 = a.ReadU8(c.S1 + 90);
        a.WriteU32(c.A0 + 64, c.V0);
        c.V0 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V0 + 68, 0);
        c.V0 = a.ReadU32(c.V1 + 12);
        c.V1 = a.ReadU8(c.V0 + 6);
        // The selector is the byte at +6 of the word at P+12. It indexes a table of five words at
        // a fixed base plus 152. The unsigned test sends 5 and above straight to the epilogue with
        // no branch run.
        c.V0 = (uint)((c.V1 < 5) ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = 2147549184;
        } else {
            c.V0 = 2147549184;
            c.V0 = c.V0 + 152;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            // Table words that match one of the five known targets jump to the inline bodies
            // below. Any other word is run through Dispatcher.Call.
            switch (c.V0) {
                case 2147551580: goto L0;
                case 2147551648: goto L1;
                case 2147551808: goto L3;
                case 2147552004: goto L4;
                case 2147552264: goto L6;
                default: break;
            }
            Dispatcher.Call(c, m, c.V0);
            // This return skips the epilogue. Restoring S0–S2 and RA and popping the 40-byte frame
            // is left to the dispatched code, as the standalone methods below do.
            return;

            // Bit 512 of the word at P+72 picks the first argument to func_80046D74: 18 when the
            // bit is set, otherwise 16. A1 is 1.
            L0: ;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V0 = a.ReadU32(c.V0 + 72);
            c.V0 = c.V0 & 512;
            if (c.V0 == 0) {
                c.A0 = 16;
            } else {
                c.A0 = 16;
                c.A0 = 18;
            }
            c.A1 = 1;
            c.RA = 2147551624;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            // Sets S2+4 to 0. L2 then clears bit 0 of the byte reached through P+116, then +4,
            // then +32, then +20.
            a.WriteU32(c.S2 + 4, 0);
            c.V0 = a.ReadU32(c.V0 + 116);
            goto L2;

            // Same as L0 but with 14 instead of 16, followed by a Dispatcher.Call to a fixed
            // address before the flag updates.
            L1: ;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V0 = a.ReadU32(c.V0 + 72);
            c.V0 = c.V0 & 512;
            if (c.V0 == 0) {
                c.A0 = 14;
            } else {
                c.A0 = 14;
                c.A0 = 18;
            }
            c.A1 = 1;
            c.RA = 2147551692;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147551700;
            Dispatcher.Call(c, m, 2147556908);
            c.A1 = 528482304;
            c.A0 = a.ReadU32(c.A1 + 164);
            c.V0 = a.ReadU32(c.A0 + 80);
            c.V1 = a.ReadU8(c.A0 + 52);
            // Sets bits 4–7 (240) of the word at P+80. Keeps only the bits of 243 in byte P+52,
            // which clears bits 2 and 3. Sets bit 3 of the word at P+84.
            c.V0 = c.V0 | 240;
            a.WriteU32(c.A0 + 80, c.V0);
            c.V0 = a.ReadU32(c.A0 + 84);
            c.V1 = c.V1 & 243;
            a.WriteU8(c.A0 + 52, (byte)c.V1);
            c.V1 = a.ReadU32(c.A1 + 164);
            c.V0 = c.V0 | 8;
            a.WriteU32(c.A0 + 84, c.V0);
            a.WriteU32(c.S2 + 4, 0);
            c.V0 = a.ReadU32(c.V1 + 116);

            L2: ;
            c.V0 = a.ReadU32(c.V0 + 4);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = a.ReadU32(c.V0 + 20);
            c.V0 = a.ReadU8(c.V1);
            c.V0 = c.V0 & 254;
            a.WriteU8(c.V1, (byte)c.V0);
            goto L7;

            L3: ;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V0 = a.ReadU32(c.V0 + 72);
            c.V0 = c.V0 & 512;
            if (c.V0 == 0) {
                c.A0 = 16;
            } else {
                c.A0 = 16;
                c.A0 = 18;
            }
            c.A1 = 1;
            c.RA = 2147551852;
            MediEvil_game.func_80046D74(c, m);
            // The stack buffer at SP+16 is zeroed, then its byte +2 is set to 128. It is passed as
            // A1 to func_8004B54C, with A0 and A2 both 0.
            c.A0 = 0;
            c.A1 = c.SP + 16;
            c.A2 = c.A0;
            c.V0 = 128;
            a.WriteU32(c.SP + 16, 0);
            a.WriteU8(c.SP + 18, (byte)c.V0);
            c.RA = 2147551880;
            MediEvil_game.func_8004B54C(c, m);
            c.A2 = 528482304;
            c.A0 = a.ReadU32(c.A2 + 164);
            c.A1 = a.ReadU32(c.A0 + 128);
            c.V0 = 5325;
            // Halfword P+48 becomes 5325, and bit 17 (131072) is set in the word that the pointer
            // at P+128 points to.
            a.WriteU16(c.A0 + 48, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1);
            c.V1 = 131072;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A1, c.V0);
            c.V0 = a.ReadU16(c.A0 + 90);
            // Doubles the halfword at P+90. The result is cut to 16 bits; for example, 40000
            // becomes 80000 - 65536 = 14464.
            c.V0 = c.V0 << 1;
            a.WriteU16(c.A0 + 90, (ushort)c.V0);
            c.V0 = 1;
            a.WriteU32(c.S2 + 4, c.V0);
            c.V0 = a.ReadU32(c.A0 + 116);
            c.V0 = a.ReadU32(c.V0 + 4);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = a.ReadU32(c.V0 + 20);
            // Unlike L0 and L1, this clears bit 0 of the byte at +1 of the chained target, and it
            // sets S2+4 to 1.
            c.V0 = a.ReadU8(c.V1 + 1);
            c.V0 = c.V0 & 254;
            a.WriteU8(c.V1 + 1, (byte)c.V0);
            c.V0 = a.ReadU32(c.A2 + 164);
            c.V1 = 65536;
            // L5 writes 65536|19664 = 85200 to word +108 of the block at P+128.
            goto L5;

            // Combines L1's argument choice, fixed-address call and flag updates with L3's buffer
            // call. It then writes 5325 to three halfwords 8 bytes apart at a fixed address and
            // passes that address, with P+16, to func_800A4F4C.
            L4: ;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V0 = a.ReadU32(c.V0 + 72);
            c.V0 = c.V0 & 512;
            if (c.V0 == 0) {
                c.A0 = 14;
            } else {
                c.A0 = 14;
                c.A0 = 18;
            }
            c.A1 = 1;
            c.RA = 2147552048;
            MediEvil_game.func_80046D74(c, m);
            c.S1 = 528482304;
            c.RA = 2147552056;
            Dispatcher.Call(c, m, 2147556908);
            c.A0 = 0;
            c.A1 = c.SP + 16;
            c.A3 = a.ReadU32(c.S1 + 164);
            c.A2 = c.A0;
            c.V0 = a.ReadU32(c.A3 + 80);
            c.V1 = a.ReadU8(c.A3 + 52);
            c.V0 = c.V0 | 240;
            a.WriteU32(c.A3 + 80, c.V0);
            c.V0 = a.ReadU32(c.A3 + 84);
            c.V1 = c.V1 & 243;
            a.WriteU8(c.A3 + 52, (byte)c.V1);
            c.V0 = c.V0 | 8;
            a.WriteU32(c.A3 + 84, c.V0);
            c.V0 = 128;
            a.WriteU32(c.SP + 16, 0);
            a.WriteU8(c.SP + 18, (byte)c.V0);
            c.RA = 2147552124;
            MediEvil_game.func_8004B54C(c, m);
            c.V0 = 2148466688;
            c.A0 = c.V0 + 14788;
            c.A1 = a.ReadU32(c.S1 + 164);
            // S0 keeps 5325 across the call to func_800A4F4C so the value can also be stored at
            // P+48 afterwards. The epilogue restores S0 from the frame.
            c.S0 = 5325;
            a.WriteU16(c.V0 + 14788, (ushort)c.S0);
            a.WriteU16(c.A0 + 8, (ushort)c.S0);
            a.WriteU16(c.A0 + 16, (ushort)c.S0);
            c.A1 = c.A1 + 16;
            c.RA = 2147552160;
            MediEvil_game.func_800A4F4C(c, m);
            c.V1 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU16(c.V1 + 90);
            a.WriteU16(c.V1 + 48, (ushort)c.S0);
            c.V0 = c.V0 << 1;
            a.WriteU16(c.V1 + 90, (ushort)c.V0);
            c.V0 = 1;
            a.WriteU32(c.S2 + 4, c.V0);
            c.V0 = a.ReadU32(c.V1 + 116);
            c.V0 = a.ReadU32(c.V0 + 4);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = a.ReadU32(c.V0 + 20);
            c.V0 = a.ReadU8(c.V1 + 1);
            c.V0 = c.V0 & 254;
            a.WriteU8(c.V1 + 1, (byte)c.V0);
            c.V0 = a.ReadU32(c.S1 + 164);
            c.V1 = 65536;

            L5: ;
            c.V0 = a.ReadU32(c.V0 + 128);
            c.V1 = c.V1 | 19664;
            a.WriteU32(c.V0 + 108, c.V1);
            goto L7;

            // Uses a fixed argument of 17, with no check of bit 512. Clears bit 0 of the chained
            // byte at offset 0, sets bit 1 of P+80 and clears bits 2 and 3 of byte P+52.
            L6: ;
            c.A0 = 17;
            c.A1 = 1;
            c.RA = 2147552276;
            MediEvil_game.func_80046D74(c, m);
            c.A1 = 528482304;
            c.V0 = a.ReadU32(c.A1 + 164);
            c.V0 = a.ReadU32(c.V0 + 116);
            c.V0 = a.ReadU32(c.V0 + 4);
            c.V0 = a.ReadU32(c.V0 + 32);
            c.V1 = a.ReadU32(c.V0 + 20);
            c.V0 = a.ReadU8(c.V1);
            c.V0 = c.V0 & 254;
            a.WriteU8(c.V1, (byte)c.V0);
            c.A0 = a.ReadU32(c.A1 + 164);
            c.V0 = a.ReadU32(c.A0 + 80);
            c.V1 = a.ReadU8(c.A0 + 52);
            c.V0 = c.V0 | 2;
            a.WriteU32(c.A0 + 80, c.V0);
            // Sets bit 15 (32768) of P+84 and then clears bit 4 (mask 4294967279) of that same
            // word. The second read sees the first write, so both changes remain.
            c.V0 = a.ReadU32(c.A0 + 84);
            c.V1 = c.V1 & 243;
            a.WriteU8(c.A0 + 52, (byte)c.V1);
            c.A1 = a.ReadU32(c.A1 + 164);
            c.V0 = c.V0 | 32768;
            a.WriteU32(c.A0 + 84, c.V0);
            c.V0 = a.ReadU32(c.A1 + 84);
            c.V1 = 4294967279;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A1 + 84, c.V0);
        }

        // Restores the saved registers and pops the 40-byte frame pushed at entry.
        L7: ;
        c.RA = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Repeats the 16/18 branch of func_80010808_ac and ends with that method's epilogue. It pops a
    /// frame it never pushed, so SP, S2 and the saved slots must be exactly as func_80010808_ac
    /// left them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001095C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;

        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V0 + 72);
        c.V0 = c.V0 & 512;
        if (c.V0 == 0) {
            c.A0 = 16;
        } else {
            c.A0 = 16;
            c.A0 = 18;
        }
        c.A1 = 1;
        c.RA = 2147551624;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        a.WriteU32(c.S2 + 4, 0);
        c.V0 = a.ReadU32(c.V0 + 116);
        c.V0 = a.ReadU32(c.V0 + 4);
        c.V0 = a.ReadU32(c.V0 + 32);
        c.V1 = a.ReadU32(c.V0 + 20);
        c.V0 = a.ReadU8(c.V1);
        c.V0 = c.V0 & 254;
        a.WriteU8(c.V1, (byte)c.V0);
        c.RA = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Repeats the 14/18 branch that adds the fixed-address call and the flag changes at P+80, P+52
    /// and P+84, then clears bit 0 of the chained byte. It has the same frame requirement as
    /// func_8001095C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800109A0_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;

        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V0 + 72);
        c.V0 = c.V0 & 512;
        if (c.V0 == 0) {
            c.A0 = 14;
        } else {
            c.A0 = 14;
            c.A0 = 18;
        }
        c.A1 = 1;
        c.RA = 2147551692;
        MediEvil_game.func_80046D74(c, m);
        c.RA = 2147551700;
        Dispatcher.Call(c, m, 2147556908);
        c.A1 = 528482304;
        c.A0 = a.ReadU32(c.A1 + 164);
        c.V0 = a.ReadU32(c.A0 + 80);
        c.V1 = a.ReadU8(c.A0 + 52);
        c.V0 = c.V0 | 240;
        a.WriteU32(c.A0 + 80, c.V0);
        c.V0 = a.ReadU32(c.A0 + 84);
        c.V1 = c.V1 & 243;
        a.WriteU8(c.A0 + 52, (byte)c.V1);
        c.V1 = a.ReadU32(c.A1 + 164);
        c.V0 = c.V0 | 8;
        a.WriteU32(c.A0 + 84, c.V0);
        a.WriteU32(c.S2 + 4, 0);
        c.V0 = a.ReadU32(c.V1 + 116);
        c.V0 = a.ReadU32(c.V0 + 4);
        c.V0 = a.ReadU32(c.V0 + 32);
        c.V1 = a.ReadU32(c.V0 + 20);
        c.V0 = a.ReadU8(c.V1);
        c.V0 = c.V0 & 254;
        a.WriteU8(c.V1, (byte)c.V0);
        c.RA = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Repeats the 16/18 branch with the stack-buffer call, the 5325 and doubling writes, S2+4 = 1
    /// and the 85200 write at +108 of the P+128 block. It pops the same inherited frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010A40(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;

        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V0 + 72);
        c.V0 = c.V0 & 512;
        if (c.V0 == 0) {
            c.A0 = 16;
        } else {
            c.A0 = 16;
            c.A0 = 18;
        }
        c.A1 = 1;
        c.RA = 2147551852;
        MediEvil_game.func_80046D74(c, m);
        c.A0 = 0;
        c.A1 = c.SP + 16;
        c.A2 = c.A0;
        c.V0 = 128;
        a.WriteU32(c.SP + 16, 0);
        a.WriteU8(c.SP + 18, (byte)c.V0);
        c.RA = 2147551880;
        MediEvil_game.func_8004B54C(c, m);
        c.A2 = 528482304;
        c.A0 = a.ReadU32(c.A2 + 164);
        c.A1 = a.ReadU32(c.A0 + 128);
        c.V0 = 5325;
        a.WriteU16(c.A0 + 48, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A1);
        c.V1 = 131072;
        c.V0 = c.V0 | c.V1;
        a.WriteU32(c.A1, c.V0);
        c.V0 = a.ReadU16(c.A0 + 90);
        c.V0 = c.V0 << 1;
        a.WriteU16(c.A0 + 90, (ushort)c.V0);
        c.V0 = 1;
        a.WriteU32(c.S2 + 4, c.V0);
        c.V0 = a.ReadU32(c.A0 + 116);
        c.V0 = a.ReadU32(c.V0 + 4);
        c.V0 = a.ReadU32(c.V0 + 32);
        c.V1 = a.ReadU32(c.V0 + 20);
        c.V0 = a.ReadU8(c.V1 + 1);
        c.V0 = c.V0 & 254;
        a.WriteU8(c.V1 + 1, (byte)c.V0);
        c.V0 = a.ReadU32(c.A2 + 164);
        c.V1 = 65536;
        c.V0 = a.ReadU32(c.V0 + 128);
        c.V1 = c.V1 | 19664;
        a.WriteU32(c.V0 + 108, c.V1);
        c.RA = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Repeats the 14/18 branch that also fills the three 5325 halfwords and calls func_800A4F4C.
    /// It overwrites S0 and S1 before restoring them from the inherited frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010B04(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;

        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V0 + 72);
        c.V0 = c.V0 & 512;
        if (c.V0 == 0) {
            c.A0 = 14;
        } else {
            c.A0 = 14;
            c.A0 = 18;
        }
        c.A1 = 1;
        c.RA = 2147552048;
        MediEvil_game.func_80046D74(c, m);
        c.S1 = 528482304;
        c.RA = 2147552056;
        Dispatcher.Call(c, m, 2147556908);
        c.A0 = 0;
        c.A1 = c.SP + 16;
        c.A3 = a.ReadU32(c.S1 + 164);
        c.A2 = c.A0;
        c.V0 = a.ReadU32(c.A3 + 80);
        c.V1 = a.ReadU8(c.A3 + 52);
        c.V0 = c.V0 | 240;
        a.WriteU32(c.A3 + 80, c.V0);
        c.V0 = a.ReadU32(c.A3 + 84);
        c.V1 = c.V1 & 243;
        a.WriteU8(c.A3 + 52, (byte)c.V1);
        c.V0 = c.V0 | 8;
        a.WriteU32(c.A3 + 84, c.V0);
        c.V0 = 128;
        a.WriteU32(c.SP + 16, 0);
        a.WriteU8(c.SP + 18, (byte)c.V0);
        c.RA = 2147552124;
        MediEvil_game.func_8004B54C(c, m);
        c.V0 = 2148466688;
        c.A0 = c.V0 + 14788;
        c.A1 = a.ReadU32(c.S1 + 164);
        c.S0 = 5325;
        a.WriteU16(c.V0 + 14788, (ushort)c.S0);
        a.WriteU16(c.A0 + 8, (ushort)c.S0);
        a.WriteU16(c.A0 + 16, (ushort)c.S0);
        c.A1 = c.A1 + 16;
        c.RA = 2147552160;
        MediEvil_game.func_800A4F4C(c, m);
        c.V1 = a.ReadU32(c.S1 + 164);
        c.V0 = a.ReadU16(c.V1 + 90);
        a.WriteU16(c.V1 + 48, (ushort)c.S0);
        c.V0 = c.V0 << 1;
        a.WriteU16(c.V1 + 90, (ushort)c.V0);
        c.V0 = 1;
        a.WriteU32(c.S2 + 4, c.V0);
        c.V0 = a.ReadU32(c.V1 + 116);
        c.V0 = a.ReadU32(c.V0 + 4);
        c.V0 = a.ReadU32(c.V0 + 32);
        c.V1 = a.ReadU32(c.V0 + 20);
        c.V0 = a.ReadU8(c.V1 + 1);
        c.V0 = c.V0 & 254;
        a.WriteU8(c.V1 + 1, (byte)c.V0);
        c.V0 = a.ReadU32(c.S1 + 164);
        c.V1 = 65536;
        c.V0 = a.ReadU32(c.V0 + 128);
        c.V1 = c.V1 | 19664;
        a.WriteU32(c.V0 + 108, c.V1);
        c.RA = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Repeats the selector branch with the fixed argument 17. Like the other four methods, it ends
    /// by popping func_80010808_ac's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010C08_ac(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;

        c.A0 = 17;
        c.A1 = 1;
        c.RA = 2147552276;
        MediEvil_game.func_80046D74(c, m);
        c.A1 = 528482304;
        c.V0 = a.ReadU32(c.A1 + 164);
        c.V0 = a.ReadU32(c.V0 + 116);
        c.V0 = a.ReadU32(c.V0 + 4);
        c.V0 = a.ReadU32(c.V0 + 32);
        c.V1 = a.ReadU32(c.V0 + 20);
        c.V0 = a.ReadU8(c.V1);
        c.V0 = c.V0 & 254;
        a.WriteU8(c.V1, (byte)c.V0);
        c.A0 = a.ReadU32(c.A1 + 164);
        c.V0 = a.ReadU32(c.A0 + 80);
        c.V1 = a.ReadU8(c.A0 + 52);
        c.V0 = c.V0 | 2;
        a.WriteU32(c.A0 + 80, c.V0);
        c.V0 = a.ReadU32(c.A0 + 84);
        c.V1 = c.V1 & 243;
        a.WriteU8(c.A0 + 52, (byte)c.V1);
        c.A1 = a.ReadU32(c.A1 + 164);
        c.V0 = c.V0 | 32768;
        a.WriteU32(c.A0 + 84, c.V0);
        c.V0 = a.ReadU32(c.A1 + 84);
        c.V1 = 4294967279;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A1 + 84, c.V0);
        c.RA = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
}
