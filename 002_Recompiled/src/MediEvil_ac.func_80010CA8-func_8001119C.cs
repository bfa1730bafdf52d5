/*
 * These routines act on one shared object whose pointer is read from 0x1F800000+164. CpuContext
 * serves as a MIPS-style register file and PSMemory as the address space: arguments go in A0–A3,
 * results come back in V0, RA is set before each call, and S registers and RA are saved in a stack
 * frame and restored before return. The routines read and write the object's flag word at +104,
 * its halfword at +98, the record it points to at +140 and the block it points to at +144. The
 * work itself is done by calls into MediEvil_game. func_80010F64_ac and func_8001119C share one
 * shape with different flag bits: an early exit on a negative +98, then a target check and switch
 * on the record; func_8001119C adds a final choice among three calls whose result is kept at
 * record +24.
 */
using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_ac {
        /// <summary>
        /// Takes a value from func_800A43B8, stores its remainder by 300 at object +98 and clears
        /// record +24. It then sets bit 0 of a halfword reached through +124 and acts on the signed
        /// byte at +92: 10 zeroes +98; 16 overwrites +98 with 30; 15 clears bit 0x80 of +80 and the
        /// first halfword of the +144 block, then clears bit 0x200; 1 only clears bit 0x200, in +72
        /// and in the word at +40 of the +12 member. Any other value changes nothing more.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010CA8(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        // 32-byte frame with S0 at +16, S1 at +20 and RA at +24, all restored at L_80010E08 on
        // every path.
        c.SP -= 32;
        a.WriteU32(c.SP + 16, c.S0);
        // S0 keeps the base address across the call below, because S registers are callee-saved,
        // so the object pointer can be reloaded from it afterwards.
        c.S0 = 0x1F800000;
        c.V0 = a.ReadU32(c.S0 + 164);
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 20, c.S1);
        // S1 keeps the +144 block pointer for the case-15 branch; it is read before the call
        // because the call overwrites V0.
        c.S1 = a.ReadU32(c.V0 + 144);
        c.RA = 0x80010CCC;
        MediEvil_game.func_800A43B8(c, m);
        // The high word of the product with 0x1B4E81B5, shifted right by 5 with the sign bit
        // subtracted, is V0/300 rounded toward zero. The shift-and-add chain then builds
        // 300×quotient (5q, 75q, 300q), so V0 ends as the signed remainder. Example: 650 gives
        // quotient 2 and remainder 50; for -650, HI is -70, the shift gives -3 and subtracting -1
        // gives -2, leaving -50.
        c.V1 = 0x1B4E0000;
        c.V1 |= 0x81B5;
        var result = (Int64)(int)c.V0 * (Int64)(int)c.V1;c.LO = (uint)result;c.HI = (uint)(result >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A1 = a.ReadU32(c.S0 + 164);
        c.A2 = c.HI;
        c.A0 = (uint)((int)c.A2 >> 5);
        c.A0 -= c.V1;
        c.V1 = c.A0 << 2;
        c.V1 += c.A0;
        c.A0 = c.V1 << 4;
        c.A0 -= c.V1;
        c.A0 = c.A0 << 2;
        c.V1 = a.ReadU32(c.A1 + 140);
        c.V0 -= c.A0;
        // Only the low 16 bits of the remainder are stored, and cases 10 and 16 below overwrite
        // this halfword.
        a.WriteU16(c.A1 + 98, ((ushort)(c.V0)));
        // V1 is the record pointed to by object +140. Clearing its +24 word makes func_8001119C
        // take its distance-test branch next time instead of calling func_8004A2E0.
        a.WriteU32(c.V1 + 24, 0);
        c.V0 = a.ReadU32(c.A1 + 124);
        c.V1 = a.ReadU32(c.V0 + 4);
        c.V0 = a.ReadU16(c.V1 + 270);
        c.V0 |= 0x1;
        a.WriteU16(c.V1 + 270, ((ushort)(c.V0)));
        // The byte is sign-extended, so values 128–255 read as negative and fall into the below-11
        // branch, where only 1 leads anywhere.
        c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 92);
        c.V0 = 0xA;
        // For case 10 the compare result is not used; control drops to the write of 0 into +98
        // after this if/else.
        if (c.V1 == c.V0) {
            c.V0 = (uint)(((int)(c.V1) < 11) ? 1 : 0);
        }
        else {
            c.V0 = (uint)(((int)(c.V1) < 11) ? 1 : 0);
            // At 11 or more, only 15 and 16 are handled; any other value jumps straight to the
            // epilogue.
            if (c.V0 == 0) {
                c.V0 = 0x1;
            }
            else {
                c.V0 = 0x1;
                // Below 11 and not 10, only 1 reaches the bit-clearing step. A0 is loaded with the
                // mask before the jump so L_80010D38 can use it.
                if (c.V1 == c.V0) {
                    c.A0 = 0xFFFFFDFF;
                    goto L_80010D38;
                }
                c.A0 = 0xFFFFFDFF;
                goto L_80010E08;
            }
            c.V0 = 0xF;
            // Case 15 drops through to clear bit 0x80 of +80 and the halfword at the start of the
            // +144 block, then joins the case-1 bit clearing.
            if (c.V1 == c.V0) {
                c.V0 = 0x10;
            }
            else {
                c.V0 = 0x10;
                // Case 16 carries 30 in V0 to L_80010D24, which writes it over the remainder
                // stored at +98.
                if (c.V1 == c.V0) {
                    c.V0 = 0x1E;
                    goto L_80010D24;
                }
                c.V0 = 0x1E;
                goto L_80010E08;
            }
            c.V1 = 0xFFFFFF7F;
            c.V0 = a.ReadU32(c.A1 + 80);
            c.A0 = 0xFFFFFDFF;
            c.V0 &= c.V1;
            a.WriteU32(c.A1 + 80, c.V0);
            a.WriteU16(c.S1, ((ushort)0));
            goto L_80010D38;
            L_80010D24:
            a.WriteU16(c.A1 + 98, ((ushort)(c.V0)));
            goto L_80010E08;
            // Clears bit 0x200 (mask 0xFFFFFDFF in A0) in object +72 and in the word at +40 of the
            // object's +12 member, so every path that jumps here must set A0 first.
            L_80010D38:
            c.V0 = a.ReadU32(c.A1 + 72);
            c.V1 = a.ReadU32(c.A1 + 12);
            c.V0 &= c.A0;
            a.WriteU32(c.A1 + 72, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            c.V0 &= c.A0;
            a.WriteU32(c.V1 + 40, c.V0);
            goto L_80010E08;
        }
        // Reached only for case 10.
        a.WriteU16(c.A1 + 98, ((ushort)0));
        L_80010E08:
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 32);
        }    
    /// <summary>
    /// Calls func_80047124, then stops if the byte at +6 of the object's +12 member is 1 or 3, or
    /// if the +128 member's +4 word is zero. Otherwise it calls func_8003BF2C with object +16, a
    /// stack buffer at SP+16 whose +18 halfword holds that member's +66 halfword, and member +148.
    /// Unless the signed halfword at object +48 is exactly 0x1000, it then passes func_800A8C80
    /// object +16 and a three-word vector holding that value in each word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DD4(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        // 48-byte frame with RA at +44 and S0 at +40; SP+16 through SP+35 serve as argument
        // buffers.
        c.SP -= 48;
        a.WriteU32(c.SP + 44, c.RA);
        a.WriteU32(c.SP + 40, c.S0);
        c.RA = 0x80010CE4;
        MediEvil_game.func_80047124(c, m);
        c.S0 = 0x1F800000;
        c.A1 = a.ReadU32(c.S0 + 164);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V1 = a.ReadU8(c.V0 + 6);
        c.V0 = 0x1;
        if (c.V1 == c.V0) {
            c.V0 = 0x3;
        }
        else {
            c.V0 = 0x3;
            if (c.V1 != c.V0) {
                c.V1 = a.ReadU32(c.A1 + 128);
                c.V0 = a.ReadU32(c.V1 + 4);
                if (c.V0 == 0) {
                    c.A0 = c.A1 + 16;
                }
                else {
                    c.A0 = c.A1 + 16;
                    c.V0 = a.ReadU16(c.V1 + 66);
                    a.WriteU16(c.SP + 18, ((ushort)(c.V0)));
                    c.A2 = a.ReadU32(c.A1 + 128);
                    c.A1 = c.SP + 16;
                    c.A2 += 148;
                    c.RA = 0x80010E44;
                    MediEvil_game.func_8003BF2C(c, m);
                    // The object pointer is reloaded through S0 because the call may have changed
                    // A1 and V1.
                    c.V1 = a.ReadU32(c.S0 + 164);
                    c.A0 = (uint)(short)(a.ReadU16(c.V1 + 48));
                    c.V0 = 0x1000;
                    // Only 0x1000 is skipped; any other value, including negative ones since it is
                    // sign-extended, leads to the call.
                    if (c.A0 == c.V0) {
                        c.A1 = c.SP + 24;
                    }
                    else {
                        c.A1 = c.SP + 24;
                        a.WriteU32(c.SP + 24, c.A0);
                        c.V0 = (uint)(short)(a.ReadU16(c.V1 + 48));
                        c.A0 = c.V1 + 16;
                        a.WriteU32(c.SP + 28, c.V0);
                        c.V0 = (uint)(short)(a.ReadU16(c.V1 + 48));
                        a.WriteU32(c.SP + 32, c.V0);
                        c.RA = 0x80010E78;
                        MediEvil_game.func_800A8C80(c, m);
                    }
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = (uint)(c.SP + 48);
        }    
    /// <summary>
    /// Runs the same steps as func_80010DD4 but does not lower SP on entry, while still saving at
    /// SP+40/+44 and raising SP by 48 on exit, so the caller must already have reserved that
    /// 48-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DD8_ac(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        a.WriteU32(c.SP + 44, c.RA);
        a.WriteU32(c.SP + 40, c.S0);
        c.RA = 0x80010CE4;
        MediEvil_game.func_80047124(c, m);
        c.S0 = 0x1F800000;
        c.A1 = a.ReadU32(c.S0 + 164);
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V1 = a.ReadU8(c.V0 + 6);
        c.V0 = 0x1;
        if (c.V1 == c.V0) {
            c.V0 = 0x3;
        }
        else {
            c.V0 = 0x3;
            if (c.V1 != c.V0) {
                c.V1 = a.ReadU32(c.A1 + 128);
                c.V0 = a.ReadU32(c.V1 + 4);
                if (c.V0 == 0) {
                    c.A0 = c.A1 + 16;
                }
                else {
                    c.A0 = c.A1 + 16;
                    c.V0 = a.ReadU16(c.V1 + 66);
                    a.WriteU16(c.SP + 18, ((ushort)(c.V0)));
                    c.A2 = a.ReadU32(c.A1 + 128);
                    c.A1 = c.SP + 16;
                    c.A2 += 148;
                    c.RA = 0x80010E44;
                    MediEvil_game.func_8003BF2C(c, m);
                    c.V1 = a.ReadU32(c.S0 + 164);
                    c.A0 = (uint)(short)(a.ReadU16(c.V1 + 48));
                    c.V0 = 0x1000;
                    if (c.A0 == c.V0) {
                        c.A1 = c.SP + 24;
                    }
                    else {
                        c.A1 = c.SP + 24;
                        a.WriteU32(c.SP + 24, c.A0);
                        c.V0 = (uint)(short)(a.ReadU16(c.V1 + 48));
                        c.A0 = c.V1 + 16;
                        a.WriteU32(c.SP + 28, c.V0);
                        c.V0 = (uint)(short)(a.ReadU16(c.V1 + 48));
                        a.WriteU32(c.SP + 32, c.V0);
                        c.RA = 0x80010E78;
                        MediEvil_game.func_800A8C80(c, m);
                    }
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = (uint)(c.SP + 48);
        }    
    /// <summary>
    /// Calls func_8003E824 unless the byte at +6 of the shared object's +12 member equals 4; the
    /// frame saves only RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010E88_ac(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.SP -= 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.V0 = a.ReadU32(c.V0 + 12);
        c.V1 = a.ReadU8(c.V0 + 6);
        c.V0 = 0x4;
        if (c.V1 != c.V0) {
            c.RA = 0x80010EB8;
            MediEvil_game.func_8003E824(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
        }    
    /// <summary>
    /// Reads a halfword through the pointer stored at 0x800F0000-0x24D8 and acts on it. 7 sets word
    /// +4 of the object's +144 block to 1 and returns. 1, when the +12 member's +6 byte is not 4,
    /// sets that word to 1, calls entry 0x80011F48 through the dispatcher if the byte is 2, calls
    /// func_80048548 with 0x9D and 1, then calls func_80047210. Any other value calls only
    /// func_80047210.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010EC8(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        c.SP -= 24;
        c.V0 = 0x1F800000;
        c.V1 = 0x800F0000;
        c.V1 = a.ReadU32(c.V1 - 0x24D8);
        c.A0 = a.ReadU32(c.V0 + 164);
        c.A3 = 0x1;
        a.WriteU32(c.SP + 16, c.RA);
        c.A1 = a.ReadU16(c.V1);
        c.A2 = a.ReadU32(c.A0 + 144);
        if (c.A1 == c.A3) {
            c.V0 = 0x7;
        }
        else {
            c.V0 = 0x7;
            if (c.A1 != c.V0) {
                goto L_80010F54;
            }
            a.WriteU32(c.A2 + 4, c.A3);
            goto L_80010F60;
        }
        c.V0 = a.ReadU32(c.A0 + 12);
        c.V1 = a.ReadU8(c.V0 + 6);
        c.V0 = 0x4;
        if (c.V1 == c.V0) {
            goto L_80010F60;
        }
        // A1 is 1 here, so this stores the same value as the case-7 path.
        a.WriteU32(c.A2 + 4, c.A1);
        c.V0 = a.ReadU32(c.A0 + 12);
        c.V1 = a.ReadU8(c.V0 + 6);
        c.V0 = 0x2;
        if (c.V1 != c.V0) {
            c.A0 = 0x9D;
        }
        else {
            c.A0 = 0x9D;
            c.RA = 0x80010F40;
            // Called by address through Dispatcher.Call; A0 is set again afterwards because the
            // callee need not preserve it.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80011F48);
            c.A0 = 0x9D;
        }
        c.A1 = 0x1;
        c.RA = 0x80010F4C;
        MediEvil_game.func_80048548(c, m);
        // Shared tail for case 1 and for every value other than 1 and 7.
        L_80010F54:
        c.RA = 0x80010F54;
        MediEvil_game.func_80047210(c, m);
        L_80010F60:
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
        }    
    /// <summary>
    /// V0 is 0 on every exit. If flag 1 of +104 is set and the halfword at +98 is negative, it only
    /// calls func_80046D74(2, 1). Otherwise flag 8 selects a func_80048758 test followed by a
    /// target choice on the record at +140, and flag 4 without flag 8 selects a func_80048DB8
    /// lookup. A new target's +36/+40/+44 words are copied into record +8..+16 before func_80046D74
    /// is called with 3 or with func_8004084C's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010F64_ac(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V1 = a.ReadU32(c.V0 + 164);
        // 32-byte frame with S0 at +16, S1 at +20 and RA at +24.
        c.SP -= 32;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        c.V0 = a.ReadU32(c.V1 + 104);
        // S1 keeps the +144 block, whose +4 word must equal 1 before either path writes record
        // word 0.
        c.S1 = a.ReadU32(c.V1 + 144);
        c.V0 &= 0x1;
        if (c.V0 == 0) {
            c.S0 = 0x1F800000;
        }
        else {
            c.S0 = 0x1F800000;
            c.V0 = (uint)(short)(a.ReadU16(c.V1 + 98));
            // A negative +98 (sign-extended) takes the short path; zero or positive falls through,
            // and the 2 in A0 goes unused.
            if ((int)c.V0 < 0) {
                c.A0 = 0x2;
                goto L_80011044;
            }
            c.A0 = 0x2;
        }
        c.A3 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.A3 + 104);
        c.V0 = c.V1 & 0x8;
        if (c.V0 == 0) {
            c.A0 = 0;
        }
        else {
            c.A0 = 0;
            // Arguments for func_80048758 are A0 0, A1 record+40, A2 object+16 and A3 object+36; a
            // zero result returns 0 with no further change.
            c.A2 = c.A3 + 16;
            c.A1 = a.ReadU32(c.A3 + 140);
            c.A3 += 36;
            c.A1 += 40;
            c.RA = 0x80010FD0;
            MediEvil_game.func_80048758(c, m);
            if (c.V0 == 0) {
                c.V0 = 0x0;
                goto L_80011088;
            }
            c.V0 = 0x0;
            c.A0 = a.ReadU32(c.S0 + 164);
            c.V0 = a.ReadU32(c.A0 + 104);
            c.V0 &= 0x4;
            if (c.V0 == 0) {
                c.V0 = 0x800F0000;
            }
            else {
                c.V0 = 0x800F0000;
                c.A2 = a.ReadU32(c.A0 + 140);
                // The word at +1328 of the structure pointed to from 0x800F0000-0x24C4 is compared
                // with the word that the record's +72 pointer points at. It is stored into record
                // word 0 only on a match with block +4 equal to 1.
                c.V0 = a.ReadU32(c.V0 - 0x24C4);
                c.V1 = a.ReadU32(c.A2 + 72);
                c.A1 = a.ReadU32(c.V0 + 1328);
                c.V0 = a.ReadU32(c.V1);
                if (c.A1 != c.V0) {
                    c.V0 = 0x1F800000;
                    goto L_800110A4;
                }
                c.V0 = 0x1F800000;
                c.V1 = a.ReadU32(c.S1 + 4);
                c.V0 = 0x1;
                if (c.V1 != c.V0) {
                    c.V0 = 0x1F800000;
                    goto L_800110A4;
                }
                c.V0 = 0x1F800000;
                a.WriteU32(c.A2, c.A1);
                goto L_800110CC;
            }
            c.V0 = 0x1F800000;
            // The candidate is the word the record's +72 pointer points at. It replaces record +4
            // only if it differs from the current value, its +12 member's +4 halfword differs from
            // the object's own, and that halfword is nonzero; a failed check returns 0 with
            // nothing changed.
            L_800110A4:
            c.A2 = a.ReadU32(c.V0 + 164);
            c.A1 = a.ReadU32(c.A2 + 140);
            c.V0 = a.ReadU32(c.A1 + 72);
            c.V1 = a.ReadU32(c.A1 + 4);
            c.A0 = a.ReadU32(c.V0);
            if (c.V1 == c.A0) {
                c.V0 = 0x0;
                goto L_80011088;
            }
            c.V0 = 0x0;
            c.V0 = a.ReadU32(c.A2 + 12);
            c.V1 = a.ReadU32(c.A0 + 12);
            c.V0 = a.ReadU16(c.V0 + 4);
            c.V1 = a.ReadU16(c.V1 + 4);
            if (c.V0 == c.V1) {
                c.V0 = 0x0;
                goto L_80011088;
            }
            c.V0 = 0x0;
            if (c.V1 == c.V0) {
                goto L_80011088;
            }
            // Record +8, +12 and +16 are refreshed from the new target's +36, +40 and +44.
            a.WriteU32(c.A1 + 4, c.A0);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = a.ReadU32(c.V1 + 4);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.V1 + 8, c.V0);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = a.ReadU32(c.V1 + 4);
            c.V0 = a.ReadU32(c.V0 + 40);
            a.WriteU32(c.V1 + 12, c.V0);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = a.ReadU32(c.V1 + 4);
            c.A0 = 0x3;
            c.V0 = a.ReadU32(c.V0 + 44);
            c.A1 = 0x1;
            a.WriteU32(c.V1 + 16, c.V0);
            goto L_8001103C;
        }
        // Reached only with flag 8 clear. Without flag 4 it returns 0 at once; the 1 in V0 is
        // replaced at L_80011078.
        c.V0 = c.V1 & 0x4;
        if (c.V0 == 0) {
            c.V0 = 0x1;
            goto L_80011078;
        }
        c.V0 = 0x1;
        c.V1 = a.ReadU32(c.S1 + 4);
        if (c.V1 != c.V0) {
            c.V0 = 0x0;
            goto L_80011088;
        }
        c.V0 = 0x0;
        c.A0 = 0x0;
        c.A2 = c.A3 + 16;
        c.A1 = a.ReadU32(c.A3 + 140);
        c.A3 += 36;
        c.A1 += 40;
        c.RA = 0x8001110C;
        // The lookup result is stored into record word 0 even when it is zero; zero ends there and
        // nonzero continues.
        MediEvil_game.func_80048DB8(c, m);
        c.A0 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.A0 + 140);
        if (c.V0 == 0) {
            a.WriteU32(c.V1, c.V0);
            goto L_80011078;
        }
        a.WriteU32(c.V1, c.V0);
        // Copies +36/+40/+44 of the target in record word 0 into record +8..+16, then passes
        // func_8004084C's result (called with the object pointer still in A0) to func_80046D74
        // with A1 set to 1.
        L_800110CC:
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.V1 + 8, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 40);
        a.WriteU32(c.V1 + 12, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 44);
        a.WriteU32(c.V1 + 16, c.V0);
        c.RA = 0x80011174;
        MediEvil_game.func_8004084C(c, m);
        c.A0 = c.V0;
        // L_80011044 and L_8001103C are entered with A0 already set: 2 from the +98 check or 3
        // from the target switch.
        L_80011044:
        c.A1 = 0x1;
        L_8001103C:
        c.RA = 0x80011184;
        MediEvil_game.func_80046D74(c, m);
        L_80011078:
        c.V0 = 0x0;
        L_80011088:
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 32);
        }    
    /// <summary>
    /// Same shape as func_80010F64_ac, with flags 0x10, 0x40 and 0x20 in place of 1, 8 and 4, and
    /// S1 holding the object's +8 member. It returns 1 only after a new target is stored in record
    /// word 0 and passed through func_8004084C and func_80046D74. The +98 exit and the
    /// target-switch exit return 0 after calling func_80046D74 with (1,1) or (3,1); every other
    /// path goes to a tail that sets record +24 and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001119C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V1 = a.ReadU32(c.V0 + 164);
        // 56-byte frame with S0, S1, S2 and RA at +40..+52; SP+16 carries a fifth argument and
        // SP+24..+35 a vector.
        c.SP -= 56;
        a.WriteU32(c.SP + 52, c.RA);
        a.WriteU32(c.SP + 48, c.S2);
        a.WriteU32(c.SP + 44, c.S1);
        a.WriteU32(c.SP + 40, c.S0);
        c.V0 = a.ReadU32(c.V1 + 104);
        c.S2 = a.ReadU32(c.V1 + 144);
        // S1 is the object's +8 member; the tail reads its +91 byte and its words at +104 through
        // +116.
        c.S1 = a.ReadU32(c.V1 + 8);
        c.V0 &= 0x10;
        if (c.V0 == 0) {
            c.S0 = 0x1F800000;
            goto L_800111D0;
        }
        c.S0 = 0x1F800000;
        c.V0 = (uint)(short)(a.ReadU16(c.V1 + 98));
        if ((int)c.V0 >= 0) {
            c.A0 = 0x1;
        }
        else {
            c.A0 = 0x1;
            c.A1 = c.A0;
            c.RA = 0x800111E8;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            goto L_80011370;
        }
        L_800111D0:
        c.A3 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.A3 + 104);
        c.V0 = c.V1 & 0x40;
        if (c.V0 == 0) {
            c.A0 = 0;
        }
        else {
            c.A0 = 0;
            c.A2 = c.A3 + 16;
            c.A1 = a.ReadU32(c.A3 + 140);
            c.A3 += 36;
            c.A1 += 40;
            c.RA = 0x80011220;
            MediEvil_game.func_80048758(c, m);
            if (c.V0 == 0) {
                goto L_800112C8;
            }
            c.A0 = a.ReadU32(c.S0 + 164);
            c.V0 = a.ReadU32(c.A0 + 104);
            c.V0 &= 0x20;
            if (c.V0 == 0) {
                c.V0 = 0x800F0000;
            }
            else {
                c.V0 = 0x800F0000;
                c.A2 = a.ReadU32(c.A0 + 140);
                c.V0 = a.ReadU32(c.V0 - 0x24C4);
                c.V1 = a.ReadU32(c.A2 + 72);
                c.A1 = a.ReadU32(c.V0 + 1328);
                c.V0 = a.ReadU32(c.V1);
                if (c.A1 != c.V0) {
                    c.V0 = 0x1F800000;
                    goto L_80011298;
                }
                c.V0 = 0x1F800000;
                c.V1 = a.ReadU32(c.S2 + 4);
                c.V0 = 0x1;
                if (c.V1 == c.V0) {
                    a.WriteU32(c.A2, c.A1);
                    goto L_800112C0;
                }
            }
            c.V0 = 0x1F800000;
            // Same candidate checks as in func_80010F64_ac, but a failed check goes to the record
            // +24 tail instead of returning.
            L_80011298:
            c.A2 = a.ReadU32(c.V0 + 164);
            c.A1 = a.ReadU32(c.A2 + 140);
            c.V0 = a.ReadU32(c.A1 + 72);
            c.V1 = a.ReadU32(c.A1 + 4);
            c.A0 = a.ReadU32(c.V0);
            if (c.V1 == c.A0) {
                c.S0 = 0x1F800000;
                goto L_800112D0;
            }
            c.S0 = 0x1F800000;
            c.V0 = a.ReadU32(c.A2 + 12);
            c.V1 = a.ReadU32(c.A0 + 12);
            c.V0 = a.ReadU16(c.V0 + 4);
            c.V1 = a.ReadU16(c.V1 + 4);
            if (c.V0 == c.V1) {
                goto L_800112D0;
            }
            if (c.V1 == 0) {
                goto L_800112D0;
            }
            a.WriteU32(c.A1 + 4, c.A0);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = a.ReadU32(c.V1 + 4);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.V1 + 8, c.V0);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = a.ReadU32(c.V1 + 4);
            c.V0 = a.ReadU32(c.V0 + 40);
            a.WriteU32(c.V1 + 12, c.V0);
            c.V1 = a.ReadU32(c.A2 + 140);
            c.V0 = a.ReadU32(c.V1 + 4);
            c.A0 = 0x3;
            c.V0 = a.ReadU32(c.V0 + 44);
            c.A1 = 0x1;
            a.WriteU32(c.V1 + 16, c.V0);
            c.RA = 0x80011328;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0x0;
            goto L_80011370;
        }
        // Reached only with flag 0x40 clear; if flag 0x20 is clear or block +4 is not 1, control
        // goes to the tail.
        c.V0 = c.V1 & 0x20;
        if (c.V0 == 0) {
            c.V0 = 0x1;
            goto L_800112C8;
        }
        c.V0 = 0x1;
        c.V1 = a.ReadU32(c.S2 + 4);
        if (c.V1 != c.V0) {
            c.A0 = 0x0;
            goto L_800112C8;
        }
        c.A0 = 0x0;
        c.A2 = c.A3 + 16;
        c.A1 = a.ReadU32(c.A3 + 140);
        c.A3 += 36;
        c.A1 += 40;
        c.RA = 0x80011360;
        MediEvil_game.func_80048DB8(c, m);
        c.A0 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.A0 + 140);
        if (c.V0 == 0) {
            a.WriteU32(c.V1, c.V0);
            goto L_800112C8;
        }
        a.WriteU32(c.V1, c.V0);
        // The only path returning 1: copies the target's +36/+40/+44 into record +8..+16, calls
        // func_8004084C with the object, then calls func_80046D74 with its result and 1.
        L_800112C0:
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.V1 + 8, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 40);
        a.WriteU32(c.V1 + 12, c.V0);
        c.V1 = a.ReadU32(c.A0 + 140);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = a.ReadU32(c.V0 + 44);
        a.WriteU32(c.V1 + 16, c.V0);
        c.RA = 0x800113C8;
        MediEvil_game.func_8004084C(c, m);
        c.A0 = c.V0;
        c.A1 = 0x1;
        c.RA = 0x800113D4;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0x1;
        goto L_80011370;
        // If record +24 is nonzero, func_8004A2E0 is called; otherwise the squared offset from the
        // +12 member's point decides between func_8004A184 and func_8004A62C. Whichever call runs,
        // its V0 is stored into record +24.
        L_800112C8:
        c.S0 = 0x1F800000;
        L_800112D0:
        c.A2 = a.ReadU32(c.S0 + 164);
        c.A3 = a.ReadU32(c.A2 + 140);
        c.V0 = a.ReadU32(c.A3 + 24);
        if (c.V0 != 0) {
            c.A0 = 0x800E0000;
        }
        else {
            c.A0 = 0x800E0000;
            c.V1 = a.ReadU32(c.A2 + 12);
            // dx is object +36 minus the +12 member's signed +20 halfword, and dz is object +44
            // minus its +24 halfword. Only LO of each square is kept, so the 32-bit sum can wrap;
            // dx 30 and dz 40 give 2500.
            c.V0 = a.ReadU32(c.A2 + 36);
            c.A1 = (uint)(short)(a.ReadU16(c.V1 + 20));
            c.V0 -= c.A1;
            var result = (Int64)(int)c.V0 * (Int64)(int)c.V0;c.LO = (uint)result;c.HI = (uint)(result >> 32);
            c.V1 = (uint)(short)(a.ReadU16(c.V1 + 24));
            c.V0 = a.ReadU32(c.A2 + 44);
            c.A0 = c.LO;
            c.V0 -= c.V1;
            var result1 = (Int64)(int)c.V0 * (Int64)(int)c.V0;c.LO = (uint)result1;c.HI = (uint)(result1 >> 32);
            c.V0 = a.ReadU32(c.S1 + 116);
            c.V1 = c.LO;
            c.V1 = c.A0 + c.V1;
            // The compare is unsigned: func_8004A184 is called only when S1's +116 word is below
            // the sum, e.g. 2000 < 2500; an equal or smaller sum goes on to func_8004A62C.
            c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = c.SP + 24;
            }
            else {
                c.A0 = c.SP + 24;
                // Builds a three-word vector at SP+24 from the +12 member's signed +20, +22 and
                // +24 halfwords; A1 and A2 come from S1 +104 and +108, and A3 is record +28.
                a.WriteU32(c.SP + 24, c.A1);
                c.V0 = a.ReadU32(c.A2 + 12);
                c.V0 = (uint)(short)(a.ReadU16(c.V0 + 22));
                a.WriteU32(c.SP + 28, c.V0);
                c.V0 = a.ReadU32(c.A2 + 12);
                c.V0 = (uint)(short)(a.ReadU16(c.V0 + 24));
                a.WriteU32(c.SP + 32, c.V0);
                c.A1 = a.ReadU32(c.S1 + 104);
                c.A3 = a.ReadU32(c.A2 + 140);
                c.A2 = a.ReadU32(c.S1 + 108);
                c.A3 += 28;
                c.RA = 0x80011488;
                MediEvil_game.func_8004A184(c, m);
                goto L_80011364;
            }
            c.V0 = a.ReadU32(c.A2 + 104);
            c.V0 &= 0x80;
            // With flag 0x80, A1 becomes func_800A43B8's value minus its multiple of 4096 rounded
            // toward zero, a remainder with the dividend's sign: 5000 gives 904, and -5000 gives
            // (-905>>12) = -1, so -904. Without the flag, A1 is the +128 member's +66 halfword.
            if (c.V0 != 0) {
                c.RA = 0x800114AC;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = c.V0;
                if ((int)c.V1 >= 0) {
                    c.V0 = (uint)((int)c.V0 >> 12);
                }
                else {
                    c.V0 = (uint)((int)c.V0 >> 12);
                    c.V0 = c.V1 + 4095;
                    c.V0 = (uint)((int)c.V0 >> 12);
                }
                c.V0 = c.V0 << 12;
                c.A1 = c.V1 - c.V0;
            }
            else {
                c.V0 = a.ReadU32(c.A2 + 128);
                c.A1 = a.ReadU16(c.V0 + 66);
            }
            // Shifting left then arithmetic right by 16 sign-extends A1's low halfword, so 0xFFFF
            // becomes -1.
            c.A1 = c.A1 << 16;
            c.S0 = 0x1F800000;
            c.V0 = a.ReadU32(c.S0 + 164);
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A2 = a.ReadU32(c.V0 + 140);
            c.A0 = a.ReadU8(c.S1 + 91);
            c.A2 += 28;
            c.RA = 0x800114FC;
            MediEvil_game.func_8004A62C(c, m);
            goto L_80011364;
        }
        // Taken when record +24 is nonzero: A0 is 0x800E1030, A2 is 0, the fifth argument 1 goes
        // on the stack at SP+16, A1 is S1 +112 and A3 is record +28.
        c.A0 = c.A0 + 0x1030;
        c.A2 = 0;
        c.V0 = 0x1;
        a.WriteU32(c.SP + 16, c.V0);
        c.A1 = a.ReadU32(c.S1 + 112);
        c.A3 += 28;
        c.RA = 0x80011520;
        MediEvil_game.func_8004A2E0(c, m);
        // The chosen call's V0 replaces record +24, and the method then returns 0.
        L_80011364:
        c.V1 = a.ReadU32(c.S0 + 164);
        c.V1 = a.ReadU32(c.V1 + 140);
        a.WriteU32(c.V1 + 24, c.V0);
        c.V0 = 0x0;
        L_80011370:
        c.RA = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = (uint)(c.SP + 56);
        }
    }
}
