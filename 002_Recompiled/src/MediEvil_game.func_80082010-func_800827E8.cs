/*
 * Updates arrays of 68-byte records and copies fields between structures reached through the GP
 * register and the pointer stored at 0x1F800000+164. func_800821F4 is the core: for each record it
 * runs a countdown timer, does work chosen by a mode word, then scans a circular linked list for
 * nodes inside a sphere or shell around the record and hands those nodes to other routines.
 * func_800821AC and func_800827E8 set flag bits on objects that records point to. Arguments and
 * results travel in CpuContext registers and fixed stack slots, so register use and stack offsets
 * must stay as they are.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled {
    public static partial class MediEvil_game {

        /// <summary>
        /// Copies seven 32-bit fields and one 16-bit field from the structure whose pointer sits at
        /// base+144 into the structure addressed by the word at GP+1948. Each destination offset is
        /// the source offset minus 48, so source 76 lands at 28 and the halfword at 92 lands at 44.
        /// The pointer at base+144 is read again before every field instead of being held in a
        /// register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80082010(CpuContext c, IMemory m) {
            // The cast is unchecked, so any IMemory that is not a PSMemory throws
            // InvalidCastException here.
            var a = (PSMemory)m;
            // V1 holds the base pointer for the whole routine, while V0 carries each field in
            // turn.
            c.V1 = 0x1F800000u;
            c.V1 = a.ReadU32(c.V1 + 164);
            c.V0 = a.ReadU32(c.V1 + 144);
            c.A0 = a.ReadU32(c.GP + 1948);
            c.V0 = a.ReadU32(c.V0 + 76);
            a.WriteU32(c.A0 + 28, c.V0);
            c.V0 = a.ReadU32(c.V1 + 144);
            c.V0 = a.ReadU32(c.V0 + 80);
            a.WriteU32(c.A0 + 32, c.V0);
            c.V0 = a.ReadU32(c.V1 + 144);
            c.V0 = a.ReadU32(c.V0 + 84);
            a.WriteU32(c.A0 + 36, c.V0);
            c.V0 = a.ReadU32(c.V1 + 144);
            c.V0 = a.ReadU32(c.V0 + 88);
            a.WriteU32(c.A0 + 40, c.V0);
            c.V0 = a.ReadU32(c.V1 + 144);
            // This is the only 16-bit field; copying it as a word would also overwrite the two
            // destination bytes at 46 and 47.
            c.V0 = a.ReadU16(c.V0 + 92);
            a.WriteU16(c.A0 + 44, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 144);
            c.V0 = a.ReadU32(c.V0 + 96);
            a.WriteU32(c.A0 + 48, c.V0);
            c.V0 = a.ReadU32(c.V1 + 144);
            c.V0 = a.ReadU32(c.V0 + 100);
            a.WriteU32(c.A0 + 52, c.V0);
            c.V0 = a.ReadU32(c.V1 + 144);
            c.V0 = a.ReadU32(c.V0 + 104);
            a.WriteU32(c.A0 + 56, c.V0);
            // Restores S0, S1 and RA from offsets 56, 60 and 64 and pops 72 bytes from a frame
            // this routine never pushed, so it must only run inside a caller that built exactly
            // that frame.
            c.RA = a.ReadU32(c.SP + 64);
            c.S1 = a.ReadU32(c.SP + 60);
            c.S0 = a.ReadU32(c.SP + 56);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Picks one of two address pairs by whether the halfword at S1+4 equals 3. It passes the
        /// first address, with the stack buffer at SP+24, to func_800A7A3C. It then widens three
        /// signed halfwords from the second address into words after that buffer and calls
        /// func_8004B820 with S1+28. S1 and the 72-byte frame must already be set up by the code
        /// that runs before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800820BC(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V1 = a.ReadU16(c.S1 + 4);
            c.V0 = 3;
            // Value 3 selects 0x800F0000-9924 and -9916; any other value selects -9940 and -9932.
            // In both pairs the second address is 8 bytes past the first.
            if (c.V1 == c.V0) {
                c.A0 = 0x800F0000;
                c.A0 = c.A0 - 9924;
                c.S0 = 0x800F0000;
                c.S0 = c.S0 - 9916;
            }
            else {
                c.A0 = 0x800F0000;
                c.A0 = c.A0 - 9940;
                c.S0 = 0x800F0000;
                c.S0 = c.S0 - 9932;
            }
            // The same SP+24 address goes to both calls, so whatever the first call leaves there
            // is read by func_8004B820.
            c.A1 = c.SP + 24;
            c.RA = 0x800820FC;
            func_800A7A3C(c, m);
            // Each halfword is sign-extended, so 0xFFF0 is stored as 0xFFFFFFF0 (-16), not 65520.
            // The words go to SP+44, +48 and +52, which are offsets 20, 24 and 28 from the buffer
            // start.
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 0);
            c.A2 = 0x1F800000u;
            c.A2 = a.ReadU32(c.A2 + 164);
            a.WriteU32(c.SP + 44, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 2);
            a.WriteU32(c.SP + 48, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 4);
            c.A0 = c.S1 + 28;
            a.WriteU32(c.SP + 52, c.V0);
            // A3 comes through two pointer hops: base+116, then +96. The constant 8 goes to SP+16,
            // the first stack argument slot after the four register arguments.
            c.V1 = a.ReadU32(c.A2 + 116);
            c.V0 = 8;
            a.WriteU32(c.SP + 16, c.V0);
            c.A3 = a.ReadU32(c.V1 + 96);
            c.A1 = c.SP + 24;
            c.RA = 0x8008213C;
            func_8004B820(c, m);
            c.RA = a.ReadU32(c.SP + 64);
            c.S1 = a.ReadU32(c.SP + 60);
            c.S0 = a.ReadU32(c.SP + 56);
            c.SP = c.SP + 72;
        }

        /// <summary>
        /// Reads an index from offset 12 of the structure pointed to by GP+1384 and uses it to
        /// select a 48-byte entry in the table at 0x800E0000-3324. Only if bit 1 (value 2) of that
        /// entry's first word is set does it call func_800576A8 with the word at offset 60 of the
        /// argument structure. The argument is moved to A1 because A0 is reused for the index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80082150(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            c.A1 = c.A0;
            c.V0 = a.ReadU32(c.GP + 1384);
            c.V1 = 0x800E0000u;
            a.WriteU32(c.SP + 16, c.RA);
            c.A0 = a.ReadU32(c.V0 + 12);
            c.V1 = c.V1 - 3324;
            // Index times 48 is built from shifts: (i<<1)+i = 3i, then <<4 = 48i, so index 2
            // selects offset 96.
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0 + 0);
            c.V0 = c.V0 & 2;
            // With bit 1 clear, the routine returns without calling anything.
            if (c.V0 != 0) {
                c.A0 = a.ReadU32(c.A1 + 60);
                c.RA = 0x8008219C;
                func_800576A8(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Calls func_80057BAC with the word at offset 60 of the argument structure. Then, if the
        /// halfword count at offset 6 is nonzero, it calls func_800827E8 with the record array
        /// pointer at offset 64 and that count. The argument is kept in S0, a register saved across
        /// calls, because it is needed again after the first call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800821AC(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 20, c.RA);
            c.A0 = a.ReadU32(c.S0 + 60);
            c.RA = 0x800821C8;
            func_80057BAC(c, m);
            c.V0 = a.ReadU16(c.S0 + 6);
            // A zero count skips func_800827E8 entirely, including its closing call to
            // func_800A42B4.
            if (c.V0 != 0) {
                c.A0 = a.ReadU32(c.S0 + 64);
                c.A1 = c.V0;
                c.RA = 0x800821E4;
                func_800827E8(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Processes a count of 68-byte records (count in A1) starting at A0. S5 points at the
        /// record start, S1 at record+60 and S6 at record+32, and all three advance by 68 together.
        /// The negative S1 offsets therefore reach the front of the record: S1-58 is record+2,
        /// S1-56 is the mode word at +4 and S1-52 the timer at +8. FP holds the constant 2, S7
        /// counts records, and S4 keeps the table value computed by the latest mode 2 record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800821F4(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 120;
            a.WriteU32(c.SP + 100, c.S5);
            c.S5 = c.A0;
            a.WriteU32(c.SP + 96, c.S4);
            c.S4 = 0;
            a.WriteU32(c.SP + 108, c.S7);
            c.S7 = c.S4;
            a.WriteU32(c.SP + 116, c.RA);
            a.WriteU32(c.SP + 112, c.FP);
            a.WriteU32(c.SP + 104, c.S6);
            a.WriteU32(c.SP + 92, c.S3);
            a.WriteU32(c.SP + 88, c.S2);
            a.WriteU32(c.SP + 84, c.S1);
            a.WriteU32(c.SP + 80, c.S0);
            // The count is saved at SP+124, the caller's home slot for A1, in both branches. The
            // loop reads it from there because A1 is reused for call arguments. A zero count
            // leaves every record untouched.
            if (c.A1 == 0) {
                a.WriteU32(c.SP + 124, c.A1);
            }
            else {
                a.WriteU32(c.SP + 124, c.A1);
                c.FP = 2;
                c.S1 = c.A0 + 60;
                c.S6 = c.A0 + 32;
                while (true) {
// Interrupts.Poll runs once per record here and once per list node in the inner loop.
Interrupts.Poll(c, m);
                    c.V0 = a.ReadU16(c.S5);
                    c.V0 = c.V0 & 1;
                    // Bit 0 of the flags halfword at record+0 marks a record active. An inactive
                    // record whose mode is 2 clears the word at GP+1944 and gets no other work. An
                    // active mode 2 record sets that word to 1, so after the loop it holds
                    // whichever of these writes happened last.
                    if (c.V0 == 0) {
                        c.V0 = a.ReadU32(c.S1 - 56);
                        if (c.V0 == c.FP) {
                            a.WriteU32(c.GP + 1944, 0);
                        }
                    }
                    else {
                        // The timer at record+8 is decremented for every active record, whatever
                        // its other flags are.
                        c.V0 = a.ReadU32(c.S1 - 52);
                        c.A0 = c.V0 - 1;
                        a.WriteU32(c.S1 - 52, c.A0);
                        c.V1 = a.ReadU16(c.S5);
                        c.V0 = c.V1 & 2;
                        bool expired = false;
                        // A record expires only when bit 1 is set and the decremented timer is
                        // negative as a signed value. A timer of 0 becomes -1 and expires on this
                        // pass; a timer of 1 becomes 0 and survives one more pass. Without bit 1,
                        // the timer keeps counting below zero with no effect.
                        if (c.V0 == 0) {
                            c.T0 = 0x800E0000;
                        }
                        else {
                            c.T0 = 0x800E0000;
                            if ((int)c.A0 >= 0) {
                                c.V0 = c.V1 & 65534;
                            }
                            else {
                                // On expiry, bit 0 is cleared so the record is inactive from the
                                // next pass. If bit 2 is set, 8 is ORed into the word at +4 of the
                                // object pointed to by record+64. An expired record gets no mode
                                // work and no list scan.
                                c.V0 = c.V1 & 65534;
                                a.WriteU16(c.S5, (ushort)c.V0);
                                c.V0 = c.V1 & 4;
                                if (c.V0 != 0) {
                                    c.V1 = a.ReadU32(c.S1 + 4);
                                    c.V0 = a.ReadU32(c.V1 + 4);
                                    c.V0 = c.V0 | 8;
                                    a.WriteU32(c.V1 + 4, c.V0);
                                }
                                expired = true;
                            }
                        }
                        if (!expired) {
                            // The mode indexes a table of 20-byte entries at 0x800E0000-7976:
                            // (m<<2)+m = 5m, then <<2 = 20m, so mode 2 uses offset 40. The entry's
                            // halfword at +8, shifted left 8, is added to the accumulator word at
                            // record+12.
                            c.V1 = a.ReadU32(c.S1 - 56);
                            c.T0 = c.T0 - 7976;
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T0;
                            c.V1 = a.ReadU16(c.V0 + 8);
                            c.V0 = a.ReadU32(c.S1 - 48);
                            c.V1 = c.V1 << 8;
                            c.V0 = c.V0 + c.V1;
                            a.WriteU32(c.S1 - 48, c.V0);
                            // The accumulator, arithmetically shifted right 16, is squared into
                            // LO, keeping only the low 32 bits of the product. An accumulator of
                            // 0x012C0000 gives 300 and a squared radius of 90000, which is saved
                            // at SP+72.
                            c.V0 = (uint)((int)c.V0 >> 16);
                            {
                                long _p = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)_p;
                                c.HI = (uint)(_p >> 32);
                            }
                            c.A0 = a.ReadU32(c.S1 - 56);
                            c.V1 = 1;
                            c.T0 = c.LO;
                            // Mode 1 adds the steps at record+24, +26 and +28 to the halfwords at
                            // +16, +18 and +20, wrapping each to 0..4095 with the mask. For
                            // example, 4000 plus 200 is 4200, and 4200 & 4095 = 104. The updated
                            // triple at record+16 is passed to func_800A7A3C with record+32 as the
                            // second argument.
                            if (c.A0 == c.V1) {
                                a.WriteU32(c.SP + 72, c.T0);
                                c.A0 = c.S5 + 16;
                                c.A1 = c.S6;
                                c.V0 = a.ReadU16(c.S1 - 44);
                                c.V1 = a.ReadU16(c.S1 - 36);
                                c.A2 = a.ReadU16(c.S1 - 34);
                                c.V0 = c.V0 + c.V1;
                                c.V1 = a.ReadU16(c.S1 - 42);
                                c.V0 = c.V0 & 4095;
                                a.WriteU16(c.S1 - 44, (ushort)c.V0);
                                c.V0 = a.ReadU16(c.S1 - 40);
                                c.V1 = c.V1 + c.A2;
                                c.A2 = a.ReadU16(c.S1 - 32);
                                c.V1 = c.V1 & 4095;
                                a.WriteU16(c.S1 - 42, (ushort)c.V1);
                                c.V0 = c.V0 + c.A2;
                                c.V0 = c.V0 & 4095;
                                a.WriteU16(c.S1 - 40, (ushort)c.V0);
                                c.RA = 0x80082368;
                                func_800A7A3C(c, m);
                                // The signed halfword at record+14, which overlaps the accumulator
                                // word, is copied into all three words of the vector at SP+24.
                                // That vector is passed with record+32 to func_800A8C80.
                                c.V0 = (uint)(short)a.ReadU16(c.S1 - 46);
                                a.WriteU32(c.SP + 24, c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.S1 - 46);
                                c.A0 = c.S6;
                                a.WriteU32(c.SP + 28, c.V0);
                                c.V0 = (uint)(short)a.ReadU16(c.S1 - 46);
                                c.A1 = c.SP + 24;
                                a.WriteU32(c.SP + 32, c.V0);
                                c.RA = 0x80082390;
                                func_800A8C80(c, m);
                                c.T0 = 0x800E0000;
                                c.V1 = a.ReadU32(c.S1 - 56);
                                c.T0 = c.T0 - 7976;
                                c.V0 = c.V1 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.T0;
                                // The halfword at record+2 is reduced by the entry's halfword at
                                // +10 and clamped at zero: 100 minus 150 stores 0, not a wrapped
                                // value. The clamped value shifted right 8 goes to the halfword at
                                // +8 of the object at record+64 (0x1234 becomes 0x12), and 2 goes
                                // to its halfword at +10.
                                c.V1 = a.ReadU16(c.S1 - 58);
                                c.V0 = a.ReadU16(c.V0 + 10);
                                c.V1 = c.V1 - c.V0;
                                if ((int)c.V1 < 0) {
                                    c.A0 = 0;
                                }
                                else {
                                    c.A0 = 0;
                                    c.A0 = c.V1;
                                }
                                c.V0 = c.A0 & 65535;
                                c.V1 = a.ReadU32(c.S1 + 4);
                                c.V0 = c.V0 >> 8;
                                a.WriteU16(c.S1 - 58, (ushort)c.A0);
                                a.WriteU16(c.V1 + 8, (ushort)c.V0);
                                c.V0 = a.ReadU32(c.S1 + 4);
                                a.WriteU16(c.V0 + 10, (ushort)c.FP);
                                // Every mode path ends with V0 holding the list sentinel at
                                // 0x800F0000-6012, ready for the scan.
                                c.V0 = 0x800F0000;
                                c.V0 = c.V0 - 6012;
                            }
                            else {
                                a.WriteU32(c.SP + 72, c.T0);
                                // Mode 2 writes 4096, 0, 4096, 0 and a halfword 4096 into the
                                // fields from record+32 to +48. It then reads a halfword from the
                                // table at 0x800E0000+4576, at a byte offset equal to the signed
                                // record+14 value masked with 16380. The mask keeps the offset a
                                // multiple of 4 between 0 and 16380.
                                if (c.A0 == c.FP) {
                                    c.V0 = 0x800F0000;
                                    c.A0 = c.S6;
                                    c.V0 = 4096;
                                    c.T0 = 0x800E0000;
                                    c.V1 = (uint)(short)a.ReadU16(c.S1 - 46);
                                    c.T0 = c.T0 + 4576;
                                    a.WriteU32(c.S1 - 28, c.V0);
                                    a.WriteU32(c.S1 - 24, 0);
                                    a.WriteU32(c.S1 - 20, c.V0);
                                    a.WriteU32(c.S1 - 16, 0);
                                    a.WriteU16(c.S1 - 12, (ushort)c.V0);
                                    c.V1 = c.V1 & 16380;
                                    c.V1 = c.V1 + c.T0;
                                    c.V0 = a.ReadU16(c.V1 + 0);
                                    c.A1 = c.SP + 24;
                                    // The halfword is sign-extended into S4 and also halved by an
                                    // arithmetic shift. A value of 0x0400 gives the vector (1024,
                                    // 512, 1024) at SP+24 for func_800A8C80. S4 stays live for the
                                    // shell test in the list scan.
                                    c.V0 = c.V0 << 16;
                                    c.S4 = (uint)((int)c.V0 >> 16);
                                    c.V0 = (uint)((int)c.V0 >> 17);
                                    a.WriteU32(c.SP + 24, c.S4);
                                    a.WriteU32(c.SP + 28, c.V0);
                                    a.WriteU32(c.SP + 32, c.S4);
                                    c.RA = 0x8008243C;
                                    func_800A8C80(c, m);
                                    c.T0 = 0x800E0000;
                                    c.V1 = a.ReadU32(c.S1 - 56);
                                    c.T0 = c.T0 - 7976;
                                    c.V0 = c.V1 << 2;
                                    c.V0 = c.V0 + c.V1;
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.T0;
                                    // This is the same clamped decrement of record+2 as in mode 1.
                                    // Here the pointer at record+64 is loaded into S0 first,
                                    // because S0 survives the calls that follow.
                                    c.V1 = a.ReadU16(c.S1 - 58);
                                    c.V0 = a.ReadU16(c.V0 + 10);
                                    c.V1 = c.V1 - c.V0;
                                    if ((int)c.V1 < 0) {
                                        c.A0 = 0;
                                    }
                                    else {
                                        c.A0 = 0;
                                        c.A0 = c.V1;
                                    }
                                    c.S0 = a.ReadU32(c.S1 + 4);
                                    a.WriteU16(c.S1 - 58, (ushort)c.A0);
                                    c.RA = 0x80082480;
                                    // Only the low 3 bits of func_800A43B8's V0 result are used.
                                    // The candidate is the table halfword at byte offset
                                    // (value>>6)*4, sign-extended and shifted right 4, plus those
                                    // bits. A table value of 2048 gives 128, and adding 5 gives
                                    // 133.
                                    func_800A43B8(c, m);
                                    c.T0 = 0x800E0000;
                                    c.V1 = a.ReadU16(c.S1 - 58);
                                    c.T0 = c.T0 + 4576;
                                    c.V1 = c.V1 >> 6;
                                    c.V1 = c.V1 << 2;
                                    c.V1 = c.V1 + c.T0;
                                    c.V1 = a.ReadU16(c.V1 + 0);
                                    c.V0 = c.V0 & 7;
                                    c.V1 = c.V1 << 16;
                                    c.V1 = (uint)((int)c.V1 >> 20);
                                    c.V1 = c.V1 + c.V0;
                                    c.V1 = (uint)((int)c.V1 < 256 ? 1 : 0);
                                    // If the first candidate is below 256, the helper is called
                                    // again and a new candidate built from its second result is
                                    // written. Otherwise 255 is written. The value goes to the
                                    // halfword at +8 of the object at record+64.
                                    if (c.V1 != 0) {
                                        c.RA = 0x800824C0;
                                        func_800A43B8(c, m);
                                        c.T0 = 0x800E0000;
                                        c.V1 = a.ReadU16(c.S1 - 58);
                                        c.T0 = c.T0 + 4576;
                                        c.V1 = c.V1 >> 6;
                                        c.V1 = c.V1 << 2;
                                        c.V1 = c.V1 + c.T0;
                                        c.V1 = a.ReadU16(c.V1 + 0);
                                        c.V0 = c.V0 & 7;
                                        c.V1 = c.V1 << 16;
                                        c.V1 = (uint)((int)c.V1 >> 20);
                                        c.V1 = c.V1 + c.V0;
                                    }
                                    else {
                                        c.V1 = 255;
                                    }
                                    a.WriteU16(c.S0 + 8, (ushort)c.V1);
                                    c.V1 = a.ReadU32(c.S1 + 4);
                                    c.V0 = 1;
                                    // An active, unexpired mode 2 record sets the word at GP+1944
                                    // to 1 and writes 2 to the halfword at +10 of its object.
                                    a.WriteU32(c.GP + 1944, c.V0);
                                    a.WriteU16(c.V1 + 10, (ushort)c.FP);
                                    c.V0 = 0x800F0000;
                                    c.V0 = c.V0 - 6012;
                                }
                                else {
                                    // Any other mode skips the transform work but still walks the
                                    // list; neither mode test below matches it, so no node is
                                    // handed on.
                                    c.V0 = 0x800F0000;
                                    c.V0 = c.V0 - 6012;
                                }
                            }
                            // The word at +4 of each node is its next pointer, and the walk stops
                            // on returning to the sentinel. If the sentinel points to itself, the
                            // list is empty and the scan is skipped. S3 holds SP+40 as the
                            // offset-vector buffer for every node.
                            c.S0 = a.ReadU32(c.V0 + 4);
                            if (c.S0 != c.V0) {
                                c.S3 = c.SP + 40;
                                do {
Interrupts.Poll(c, m);
                                    c.V0 = a.ReadU8(c.S0 + 52);
                                    c.V1 = 30;
                                    // A node qualifies only when bits 1 to 4 of its byte at +52
                                    // are all set (mask 30) and its signed byte at +54 is not
                                    // negative.
                                    c.V0 = c.V0 & 30;
                                    if (c.V0 == c.V1) {
                                        c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 54);
                                        if ((int)c.V0 >= 0) {
                                            // Subtracting the record's words at +52, +56 and +60
                                            // from the node's words at +36, +40 and +44 gives
                                            // three offsets. Their squares, each cut to 32 bits,
                                            // are summed into A0 and compared as unsigned. Offsets
                                            // 3, 4 and 12 give 169.
                                            c.V0 = a.ReadU32(c.S0 + 36);
                                            c.V1 = a.ReadU32(c.S1 - 8);
                                            c.V0 = c.V0 - c.V1;
                                            {
                                                long _p = (long)(int)c.V0 * (long)(int)c.V0;
                                                c.LO = (uint)_p;
                                                c.HI = (uint)(_p >> 32);
                                            }
                                            a.WriteU32(c.SP + 56, c.V0);
                                            c.V0 = a.ReadU32(c.S0 + 40);
                                            c.V1 = a.ReadU32(c.S1 - 4);
                                            c.A1 = c.LO;
                                            c.V0 = c.V0 - c.V1;
                                            {
                                                long _p = (long)(int)c.V0 * (long)(int)c.V0;
                                                c.LO = (uint)_p;
                                                c.HI = (uint)(_p >> 32);
                                            }
                                            a.WriteU32(c.SP + 60, c.V0);
                                            c.V1 = a.ReadU32(c.S1 + 0);
                                            c.V0 = a.ReadU32(c.S0 + 44);
                                            c.A0 = c.LO;
                                            c.V0 = c.V0 - c.V1;
                                            {
                                                long _p = (long)(int)c.V0 * (long)(int)c.V0;
                                                c.LO = (uint)_p;
                                                c.HI = (uint)(_p >> 32);
                                            }
                                            a.WriteU32(c.SP + 64, c.V0);
                                            // The mode is read again from record+4 for every node
                                            // and kept in S2, which mode 1 also passes as a stack
                                            // argument.
                                            c.S2 = a.ReadU32(c.S1 - 56);
                                            c.V0 = c.A1 + c.A0;
                                            c.V1 = c.LO;
                                            c.A0 = c.V0 + c.V1;
                                            c.V0 = 1;
                                            // Mode 1 tests a full sphere: a node passes when its
                                            // squared distance is below the value at SP+72, so 169
                                            // against 90000 passes.
                                            if (c.S2 == c.V0) {
                                                c.T0 = a.ReadU32(c.SP + 72);
                                                c.V0 = (uint)(c.A0 < c.T0 ? 1 : 0);
                                                if (c.V0 == 0) {
                                                    c.A0 = c.S0;
                                                }
                                                else {
                                                    // func_800483F8 receives the node, the word at
                                                    // 0x800E0000-7964+20, zeros in A2 and A3, and 0 at
                                                    // SP+16. That address is the table base -7976, plus
                                                    // 20 for entry 1, plus 12, so it is the word at +12
                                                    // of mode 1's own entry.
                                                    c.A0 = c.S0;
                                                    c.A2 = 0;
                                                    c.T0 = 0x800E0000;
                                                    c.T0 = c.T0 - 7964;
                                                    c.A1 = a.ReadU32(c.T0 + 20);
                                                    c.A3 = c.A2;
                                                    a.WriteU32(c.SP + 16, 0);
                                                    c.RA = 0x800825F4;
                                                    func_800483F8(c, m);
                                                    // Only nodes with a nonzero word at +128 go further.
                                                    // The offsets are rebuilt at SP+40 and passed as
                                                    // both arguments to func_800A4B9C. The three
                                                    // resulting words, each halved by an arithmetic
                                                    // shift, go to func_8003C74C with the node, the mode
                                                    // at SP+16 and 0 at SP+20. For example, -7 halves to
                                                    // -4, not -3.
                                                    c.V0 = a.ReadU32(c.S0 + 128);
                                                    if (c.V0 == 0) {
                                                        c.A0 = c.S3;
                                                    }
                                                    else {
                                                        c.A0 = c.S3;
                                                        c.V0 = a.ReadU32(c.S0 + 36);
                                                        c.V1 = a.ReadU32(c.S1 - 8);
                                                        c.V0 = c.V0 - c.V1;
                                                        a.WriteU32(c.SP + 40, c.V0);
                                                        c.V0 = a.ReadU32(c.S0 + 40);
                                                        c.V1 = a.ReadU32(c.S1 - 4);
                                                        c.V0 = c.V0 - c.V1;
                                                        a.WriteU32(c.SP + 44, c.V0);
                                                        c.V0 = a.ReadU32(c.S0 + 44);
                                                        c.V1 = a.ReadU32(c.S1 + 0);
                                                        c.A1 = c.S3;
                                                        c.V0 = c.V0 - c.V1;
                                                        a.WriteU32(c.SP + 48, c.V0);
                                                        c.RA = 0x80082644;
                                                        func_800A4B9C(c, m);
                                                        c.A1 = a.ReadU32(c.SP + 40);
                                                        c.A2 = a.ReadU32(c.SP + 44);
                                                        c.A3 = a.ReadU32(c.SP + 48);
                                                        c.A0 = c.S0;
                                                        a.WriteU32(c.SP + 16, c.S2);
                                                        a.WriteU32(c.SP + 20, 0);
                                                        c.A1 = (uint)((int)c.A1 >> 1);
                                                        c.A2 = (uint)((int)c.A2 >> 1);
                                                        c.A3 = (uint)((int)c.A3 >> 1);
                                                        c.RA = 0x80082784;
                                                        func_8003C74C(c, m);
                                                    }
                                                }
                                            }
                                            else {
                                                // Mode 2 tests a shell. The outer radius is
                                                // S4*75/512 rounded down, built as ((S4*4+S4)<<4)
                                                // minus S4*5, then shifted right 9; the inner radius
                                                // is 50 less. With S4=1024 the radii are 150 and
                                                // 100, so a node passes when its squared distance is
                                                // above 10000 and below 22500. If the outer radius
                                                // is 50 or less, the inner bound is 0, which
                                                // excludes only a node at distance zero.
                                                c.V1 = c.S4 << 2;
                                                if (c.S2 == c.FP) {
                                                    c.V1 = c.V1 + c.S4;
                                                    c.V0 = c.V1 << 4;
                                                    c.V0 = c.V0 - c.V1;
                                                    c.V0 = (uint)((int)c.V0 >> 9);
                                                    c.V1 = c.V0 - 50;
                                                    if ((int)c.V1 <= 0) {
                                                        {
                                                            long _p = (long)(int)c.V1 * (long)(int)c.V1;
                                                            c.LO = (uint)_p;
                                                            c.HI = (uint)(_p >> 32);
                                                        }
                                                        c.V1 = 0;
                                                        {
                                                            long _p = (long)(int)c.V0 * (long)(int)c.V0;
                                                            c.LO = (uint)_p;
                                                            c.HI = (uint)(_p >> 32);
                                                        }
                                                    }
                                                    else {
                                                        {
                                                            long _p = (long)(int)c.V1 * (long)(int)c.V1;
                                                            c.LO = (uint)_p;
                                                            c.HI = (uint)(_p >> 32);
                                                        }
                                                        c.V1 = c.LO;
                                                        {
                                                            long _p = (long)(int)c.V0 * (long)(int)c.V0;
                                                            c.LO = (uint)_p;
                                                            c.HI = (uint)(_p >> 32);
                                                        }
                                                    }
                                                    c.T0 = c.LO;
                                                    c.V0 = (uint)(c.A0 < c.T0 ? 1 : 0);
                                                    if (c.V0 == 0) {
                                                        c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                                                    }
                                                    else {
                                                        c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                                                        if (c.V0 != 0) {
                                                            // A node in the shell must also have an absolute
                                                            // second offset below 250. The absolute value comes
                                                            // from (x ^ (x>>31)) - (x>>31), so -300 becomes 300
                                                            // and fails.
                                                            c.V0 = a.ReadU32(c.S0 + 40);
                                                            c.V1 = a.ReadU32(c.S1 - 4);
                                                            c.V0 = c.V0 - c.V1;
                                                            c.V1 = (uint)((int)c.V0 >> 31);
                                                            c.V0 = c.V0 ^ c.V1;
                                                            c.V0 = c.V0 - c.V1;
                                                            c.V0 = (uint)((int)c.V0 < 250 ? 1 : 0);
                                                            if (c.V0 == 0) {
                                                                c.A0 = c.S0;
                                                            }
                                                            else {
                                                                c.A0 = c.S0;
                                                                // The second argument is the word at +12 of this
                                                                // mode's own 20-byte entry: 0x800E0000-7964 plus 20
                                                                // times the mode.
                                                                c.A2 = 0;
                                                                c.T0 = 0x800E0000;
                                                                c.V0 = a.ReadU32(c.S1 - 56);
                                                                c.T0 = c.T0 - 7964;
                                                                a.WriteU32(c.SP + 16, 0);
                                                                c.V1 = c.V0 << 2;
                                                                c.V1 = c.V1 + c.V0;
                                                                c.V1 = c.V1 << 2;
                                                                c.V1 = c.V1 + c.T0;
                                                                c.A1 = a.ReadU32(c.V1 + 0);
                                                                c.A3 = c.A2;
                                                                c.RA = 0x80082710;
                                                                func_800483F8(c, m);
                                                                c.V0 = a.ReadU32(c.S0 + 128);
                                                                if (c.V0 == 0) {
                                                                    c.A0 = c.S3;
                                                                }
                                                                else {
                                                                    // The same offset rebuild and func_800A4B9C call as
                                                                    // in mode 1 follow. Here func_8003C74C receives the
                                                                    // full components, not halved, and a constant 1 at
                                                                    // SP+16.
                                                                    c.A0 = c.S3;
                                                                    c.V0 = a.ReadU32(c.S0 + 36);
                                                                    c.V1 = a.ReadU32(c.S1 - 8);
                                                                    c.V0 = c.V0 - c.V1;
                                                                    a.WriteU32(c.SP + 40, c.V0);
                                                                    c.V0 = a.ReadU32(c.S0 + 40);
                                                                    c.V1 = a.ReadU32(c.S1 - 4);
                                                                    c.V0 = c.V0 - c.V1;
                                                                    a.WriteU32(c.SP + 44, c.V0);
                                                                    c.V0 = a.ReadU32(c.S0 + 44);
                                                                    c.V1 = a.ReadU32(c.S1 + 0);
                                                                    c.A1 = c.S3;
                                                                    c.V0 = c.V0 - c.V1;
                                                                    a.WriteU32(c.SP + 48, c.V0);
                                                                    c.RA = 0x80082760;
                                                                    func_800A4B9C(c, m);
                                                                    c.V0 = 1;
                                                                    a.WriteU32(c.SP + 16, c.V0);
                                                                    a.WriteU32(c.SP + 20, 0);
                                                                    c.A1 = a.ReadU32(c.SP + 40);
                                                                    c.A2 = a.ReadU32(c.SP + 44);
                                                                    c.A3 = a.ReadU32(c.SP + 48);
                                                                    c.A0 = c.S0;
                                                                    c.RA = 0x80082784;
                                                                    func_8003C74C(c, m);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The sentinel address is reloaded because V0 was overwritten
                                    // by the calls and comparisons above.
                                    c.S0 = a.ReadU32(c.S0 + 4);
                                    c.V0 = 0x800F0000;
                                    c.V0 = c.V0 - 6012;
                                } while (c.S0 != c.V0);
                            }
                        }
                    }
                    // S7 is compared unsigned with the count saved at SP+124, and the three record
                    // pointers step by 68 together.
                    c.S7 = c.S7 + 1;
                    c.S1 = c.S1 + 68;
                    c.S6 = c.S6 + 68;
                    c.T0 = a.ReadU32(c.SP + 124);
                    c.V0 = (uint)(c.S7 < c.T0 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S5 = c.S5 + 68;
                }
                c.S5 = c.S5 + 68;
            }
            // Restores every saved register from the frame and pops its 120 bytes.
            c.RA = a.ReadU32(c.SP + 116);
            c.FP = a.ReadU32(c.SP + 112);
            c.S7 = a.ReadU32(c.SP + 108);
            c.S6 = a.ReadU32(c.SP + 104);
            c.S5 = a.ReadU32(c.SP + 100);
            c.S4 = a.ReadU32(c.SP + 96);
            c.S3 = a.ReadU32(c.SP + 92);
            c.S2 = a.ReadU32(c.SP + 88);
            c.S1 = a.ReadU32(c.SP + 84);
            c.S0 = a.ReadU32(c.SP + 80);
            c.SP = c.SP + 120;
        }

        /// <summary>
        /// Walks a count of 68-byte records (count in A1) starting at A0. For each record whose
        /// flags halfword has bit 2 set, it ORs 16 into the word at +4 of the object pointed to by
        /// record+64. It then calls func_800A42B4, even when the count is zero, with A0 still the
        /// array start, A1 the count, and A2 and A3 as the loop left them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800827E8(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(c.SP + 16, c.RA);
            c.A2 = c.A0;
            // A zero count skips the loop, leaving A3 at 0 and A2 equal to A0.
            if (c.A1 == 0) {
                c.A3 = 0;
            }
            else {
                c.A3 = 0;
                // The count is compared unsigned. When it comes from func_800821AC it is a
                // halfword, so it is at most 65535.
                while (true) {
Interrupts.Poll(c, m);
                    c.V0 = a.ReadU16(c.A2);
                    c.V0 = c.V0 & 4;
                    if (c.V0 != 0) {
                        c.V1 = a.ReadU32(c.A2 + 64);
                        c.V0 = a.ReadU32(c.V1 + 4);
                        c.V0 = c.V0 | 16;
                        a.WriteU32(c.V1 + 4, c.V0);
                    }
                    c.A3 = c.A3 + 1;
                    c.V0 = (uint)(c.A3 < c.A1 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A2 = c.A2 + 68;
                }
                // A2 ends one record past the last: with a count of 3, the records at +0, +68 and
                // +136 are visited, A2 finishes at base+204 and A3 at 3.
                c.A2 = c.A2 + 68;
            }
            c.RA = 0x80082840;
            func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
        }
    }
}
