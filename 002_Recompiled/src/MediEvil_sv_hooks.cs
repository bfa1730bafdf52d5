/*
 * Six routines run on an emulated MIPS register set (CpuContext) and PSMemory, passing arguments
 * in A0–A3, results in V0 and return addresses in RA, and saving the callee-saved registers they
 * use in a frame taken from c.SP that each epilogue gives back. Each reads an object pointer from
 * the word at 0x1F800000+0xA4 and a record pointer from that object's +0x8C, fills or tests fields
 * there, and hands work to routines in MediEvil_game. func_800168E0 and func_80016A40_sv store a
 * value in the object's halfword at +0x62. func_80016C40, func_80016E84 and func_80016F0C read
 * that halfword as signed and take an early func_80046D74 path when it is negative. The object
 * pointer is read again from 0x1F8000A4 after calls rather than kept in a register, so later steps
 * see whatever a callee left there.
 */
#pragma warning disable CS8625    //nullable
#pragma warning disable CS8618

using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_sv {

        /// <summary>
        /// Sets up the object at [0x1F8000A4]. S2 keeps its +0x90 pointer and S1 its +0x8 pointer
        /// across the calls, +0x62 is seeded from func_800A43B8, and the record at +0x8C is filled
        /// with constants and with fields copied from the S1 structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800168E0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;    /** Function func_800168E0 **/
            // Opens a 0x20-byte frame. S0, S1, S2 and RA are saved at +0x10..+0x1C because this
            // routine overwrites them and the epilogue must restore them unchanged.
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x1f800000;
            c.V0 = mem.ReadU32(c.S0 + 0xa4);
            mem.WriteU32(c.SP + 0x1c, c.RA);
            mem.WriteU32(c.SP + 0x18, c.S2);
            mem.WriteU32(c.SP + 0x14, c.S1);
            c.S2 = mem.ReadU32(c.V0 + 0x90);
            c.S1 = mem.ReadU32(c.V0 + 0x8);
            // RA is set to the resume address before each MediEvil_game call, so a callee that
            // reads or saves RA gets the address just after the call.
            c.RA = 0x8001690c; // ksegaddr(L_8001690C); /** Function func_80047FC8 **/
            MediEvil_game.func_80047FC8(c, m);
            // func_80046D74 is called with A0 = 1 and A1 = 1.
            c.A0 = 0x1;
            c.A1 = c.A0;
            c.RA = 0x80016918; // ksegaddr(L_80016918); /** Function func_80046D74 **/
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80016920; // ksegaddr(L_80016920); /** Function func_800A43B8 **/
            MediEvil_game.func_800A43B8(c, m);
            // 0x1B4E81B5 times V0, keeping the high word (HI), then shifting right 4 and
            // subtracting the sign bit, gives V0 divided by 150 truncated toward zero. Example:
            // 1000 gives HI = 106, 106 >> 4 = 6.
            c.V1 = 0x1b4e0000;
            c.V1 = c.V1 | 0x81b5;
            long mriHexaTemp = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)mriHexaTemp;
            c.HI = (uint)(mriHexaTemp >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A3 = c.HI;
            c.A0 = (uint)((int)c.A3 >> 4);
            c.A0 = c.A0 - c.V1;
            // Builds 150 × quotient with shifts: 4q + q = 5q, 16·5q − 5q = 75q, doubled to 150q.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            c.V1 = mem.ReadU32(c.S0 + 0xa4);
            // Subtracting gives the remainder by 150 (1000 → 100). It keeps the dividend's sign,
            // so a negative return value gives −149..0 and can leave +0x62 negative, which the
            // later routines treat as the early-exit case.
            c.V0 = c.V0 - c.A0;
            mem.WriteU16(c.V1 + 0x62, (ushort)(c.V0 & 0xffff));
            // Clears the halfword the +0x90 pointer refers to; func_80016F0C later counts this
            // halfword down.
            mem.WriteU16(c.S2 + 0x00, 0);
            c.V0 = mem.ReadU32(c.V1 + 0x8c);
            // Zero at record+0x18 is the value func_80016F0C tests to choose func_8004A184 over
            // func_8004A2E0.
            mem.WriteU32(c.V0 + 0x18, 0);
            c.A1 = mem.ReadU32(c.V1 + 0x8c);
            // func_80068788 receives the byte at S1+0x5B in A0 and the address record+0x1C in A1.
            c.A0 = mem.ReadU8(c.S1 + 0x5b);
            c.A1 = c.A1 + 0x1c;
            c.RA = 0x8001697c; // ksegaddr(L_8001697C); /** Function func_80068788 **/
            MediEvil_game.func_80068788(c, m);
            // The object pointer is reloaded into A2 after the call and stays the base for all
            // remaining field writes.
            c.A2 = mem.ReadU32(c.S0 + 0xa4);
            c.V1 = mem.ReadU32(c.A2 + 0x8c);
            c.V0 = 0x3f;
            mem.WriteU32(c.V1 + 0x28, c.V0);
            c.V0 = mem.ReadU32(c.A2 + 0xc);
            c.V1 = mem.ReadU32(c.A2 + 0x8c);
            c.V0 = mem.ReadU16(c.V0 + 0x4);
            c.A1 = 0x800e0000;
            mem.WriteU32(c.V1 + 0x2c, c.V0);
            c.V1 = mem.ReadU32(c.A2 + 0x8c);
            c.V0 = mem.ReadU32(c.S1 + 0x64);
            c.A1 = c.A1 + 0x11e0;
            mem.WriteU32(c.V1 + 0x30, c.V0);
            c.V1 = mem.ReadU32(c.A2 + 0x8c);
            c.V0 = 0xf424;
            mem.WriteU32(c.V1 + 0x34, c.V0);
            // Each halfword index h becomes the byte offset (h << 1) & 0x3FFC into the table at
            // 0x800E11E0. This drops h's low bit and limits it to 13 bits. Example: h = 0x0405
            // gives 0x080A & 0x3FFC = 0x0808.
            c.V1 = mem.ReadU16(c.S1 + 0x5e);
            c.V0 = mem.ReadU16(c.S1 + 0x60);
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 0x3ffc;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 0x3ffc;
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = mem.ReadU16(c.V0 + 0x0);
            c.V0 = mem.ReadU16(c.V1 + 0x0);
            c.V1 = mem.ReadU32(c.A2 + 0x8c);
            // Packs the two table halfwords into one word: the entry indexed by S1+0x60 goes in
            // the high 16 bits and the one indexed by S1+0x5E in the low 16.
            c.A0 = c.A0 << 16;
            c.V0 = c.V0 | c.A0;
            c.A0 = 0x40000;
            mem.WriteU32(c.V1 + 0x38, c.V0);
            c.V0 = mem.ReadU16(c.S1 + 0x62);
            c.V1 = mem.ReadU32(c.A2 + 0x8c);
            // Bit 18 (0x40000) is ORed onto the zero-extended halfword from S1+0x62 before it goes
            // to record+0x3C.
            c.V0 = c.V0 | c.A0;
            mem.WriteU32(c.V1 + 0x3c, c.V0);
            c.V1 = mem.ReadU32(c.A2 + 0x8c);
            c.V0 = mem.ReadU8(c.S1 + 0x5a);
            mem.WriteU32(c.V1 + 0x40, c.V0);
            c.V0 = mem.ReadU32(c.A2 + 0x8c);
            mem.WriteU32(c.V0 + 0x44, 0x0);
            // The epilogue restores RA and S0–S2 from the frame and releases its 0x20 bytes.
            c.RA = mem.ReadU32(c.SP + 0x1c);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
            return;
        }

        /// <summary>
        /// Picks a value for the object's +0x62 halfword from the signed byte at +0x5C: 8 gives 5,
        /// 14 gives 4500, and anything else gives the func_800A43B8 result modulo 150. It then runs
        /// extra setup when that byte is 7 or 11, and every path ends by clearing record+0x18.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016A40_sv(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;/** Function func_80016A40 **/
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 0x18, c.S0);
            c.S0 = 0x1f800000;
            c.V1 = mem.ReadU32(c.S0 + 0xa4);
            mem.WriteU32(c.SP + 0x1c, c.RA);
            // The byte is sign-extended, so raw values 0x80–0xFF compare as negative and match
            // none of the cases.
            c.A0 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x5c);
            c.V0 = 8;
            if (c.A0 != c.V0) {
                c.V0 = 14;
            }
            else {
                c.V0 = 14;
                c.V0 = 5;
                goto L_80016A74;
            }
            // Case 14 stores 4500 without calling func_800A43B8; V1 still holds the object pointer
            // from the first read.
            if (c.A0 == c.V0) {
                c.V0 = 4500;
            }
            else {
                c.V0 = 4500;
                c.RA = 0x80016a7c; // ksegaddr(L_80016A7C); /** Function func_800A43B8 **/
                MediEvil_game.func_800A43B8(c, m);
                // This is the same multiply-high remainder as in func_800168E0: V0 minus 150 times
                // its truncated quotient.
                c.V1 = 0x1b4e0000;
                c.V1 = c.V1 | 0x81b5;
                long mriHexaTemp = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)mriHexaTemp;
                c.HI = (uint)(mriHexaTemp >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = (uint)((int)c.T0 >> 4);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V1 << 4;
                c.A0 = c.A0 - c.V1;
                c.A0 = c.A0 << 1;
                c.V1 = mem.ReadU32(c.S0 + 0xa4);
                c.V0 = c.V0 - c.A0;
            }
        // All three cases meet here with the object in V1 and the chosen value in V0. Only the low
        // 16 bits are stored, and 4500 fits in them.
        L_80016A74:
            mem.WriteU16(c.V1 + 0x62, (ushort)(c.V0 & 0xffff));
            c.S0 = 0x1f800000;
            c.A1 = mem.ReadU32(c.S0 + 0xa4);
            // A second switch on the same byte: 7 runs the block below, 11 jumps to L_80016B00,
            // and all others go straight to the common tail.
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 0x5c);
            c.V0 = 7;
            if (c.V1 == c.V0) {
                c.V0 = 11;
            }
            else {
                c.V0 = 11;
                if (c.V1 == c.V0) {
                    c.V0 = 0x1f800000;
                    goto L_80016B00;
                }
                c.V0 = 0x1f800000;
                goto L_80016B88;
            }
            // Case 7 reads the word at 0x800F0000 − 0x24C4 = 0x800EDB3C. It copies the words at
            // +0x24, +0x28 and +0x2C of the structure at its +0x530 into record+0x8, +0xC and
            // +0x10.
            c.V0 = 0x800f0000;
            c.A0 = mem.ReadU32(c.V0 - 0x24c4);
            c.V0 = mem.ReadU32(c.A0 + 0x530);
            c.V1 = mem.ReadU32(c.A1 + 0x8c);
            c.V0 = mem.ReadU32(c.V0 + 0x24);
            mem.WriteU32(c.V1 + 0x8, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 0x530);
            c.V1 = mem.ReadU32(c.A1 + 0x8c);
            c.V0 = mem.ReadU32(c.V0 + 0x28);
            // A2 points func_8003B088 at a buffer at SP+0x10 inside this frame, and A3 is 0.
            c.A2 = c.SP + 0x10;
            mem.WriteU32(c.V1 + 0xc, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 0x530);
            c.V1 = mem.ReadU32(c.A1 + 0x8c);
            c.V0 = mem.ReadU32(c.V0 + 0x2c);
            c.A3 = 0;
            mem.WriteU32(c.V1 + 0x10, c.V0);
            // The other arguments are A0 = record+0x8 (the three words just copied) and A1 =
            // object+0x24.
            c.A0 = mem.ReadU32(c.A1 + 0x8c);
            c.A1 = c.A1 + 0x24;
            c.A0 = c.A0 + 0x8;
            c.RA = 0x80016b3c; // ksegaddr(L_80016B3C); /** Function func_8003B088 **/
            MediEvil_game.func_8003B088(c, m);
            c.V0 = mem.ReadU32(c.S0 + 0xa4);
            c.V1 = mem.ReadU32(c.V0 + 0x8c);
            // Only the halfword at SP+0x12 of that stack buffer is kept, in record+0x4E.
            c.V0 = mem.ReadU16(c.SP + 0x12);
            mem.WriteU16(c.V1 + 0x4e, (ushort)(c.V0 & 0xffff));
            goto L_80016B88;
        L_80016B00:
            c.V0 = mem.ReadU16(c.A1 + 0x12);
            c.V1 = mem.ReadU16(c.A1 + 0x18);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V1 = c.V1 << 16;
            mem.WriteU16(c.A1 + 0x12, (ushort)(c.V0 & 0xffff));
            c.V0 = mem.ReadU16(c.A1 + 0x1e);
            c.V1 = (uint)((int)c.V1 >> 24);
            mem.WriteU16(c.A1 + 0x18, (ushort)(c.V1 & 0xffff));
            c.V1 = mem.ReadU32(c.A1 + 0xc);
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 24);
            mem.WriteU16(c.A1 + 0x1e, (ushort)(c.V0 & 0xffff));
            // The byte at +0x6 of the structure at object+0xC picks the scale for the halfwords at
            // +0x10, +0x16 and +0x1C. Zero triples them (v + 2v) and nonzero doubles them; results
            // wrap at 16 bits.
            c.V0 = mem.ReadU8(c.V1 + 0x6);
            if (c.V0 == 0) {
                c.V0 = mem.ReadU16(c.A1 + 0x10);
                c.V1 = mem.ReadU16(c.A1 + 0x16);
                c.A0 = c.V0 << 1;
                c.V0 = c.V0 + c.A0;
                c.A0 = c.V1 << 1;
                mem.WriteU16(c.A1 + 0x10, (ushort)(c.V0 & 0xffff));
                c.V0 = mem.ReadU16(c.A1 + 0x1c);
                c.V1 = c.V1 + c.A0;
                mem.WriteU16(c.A1 + 0x16, (ushort)(c.V1 & 0xffff));
                c.V1 = c.V0 << 1;
                c.V0 = c.V0 + c.V1;
                mem.WriteU16(c.A1 + 0x1c, (ushort)(c.V0 & 0xffff));
            }
            else {
                c.V0 = mem.ReadU16(c.A1 + 0x10);
                c.V1 = mem.ReadU16(c.A1 + 0x1c);
                c.V0 = c.V0 << 1;
                mem.WriteU16(c.A1 + 0x10, (ushort)(c.V0 & 0xffff));
                c.V0 = mem.ReadU16(c.A1 + 0x16);
                c.V1 = c.V1 << 1;
                mem.WriteU16(c.A1 + 0x1c, (ushort)(c.V1 & 0xffff));
                c.V0 = c.V0 << 1;
                mem.WriteU16(c.A1 + 0x16, (ushort)(c.V0 & 0xffff));
            }
            // func_8004BB74 gets the +0x530 word of the structure at 0x800EDB3C, then
            // func_8004C4EC gets the object with A1 = 1.
            c.V0 = 0x800f0000;
            c.V0 = mem.ReadU32(c.V0 - 0x24c4);
            c.A0 = mem.ReadU32(c.V0 + 0x530);
            c.RA = 0x80016c08; // ksegaddr(L_80016C08); /** Function func_8004BB74 **/
            MediEvil_game.func_8004BB74(c, m);
            c.V0 = 0x1f800000;
            c.A0 = mem.ReadU32(c.V0 + 0xa4);
            c.A1 = 1;
            c.RA = 0x80016c18; // ksegaddr(L_80016C18); /** Function func_8004C4EC **/
            MediEvil_game.func_8004C4EC(c, m);
        L_80016B88:
            c.V0 = 0x1f800000;
            c.V0 = mem.ReadU32(c.V0 + 0xa4);
            c.V0 = mem.ReadU32(c.V0 + 0x8c);
            mem.WriteU32(c.V0 + 0x18, 0);
            // Only RA and S0 were saved, so only they are restored before the 0x20-byte frame is
            // released.
            c.RA = mem.ReadU32(c.SP + 0x1c);
            c.S0 = mem.ReadU32(c.SP + 0x18);
            c.SP += 0x20;
            return;
        }

        /// <summary>
        /// Returns 0 in V0 on every path. A negative +0x62 calls func_80046D74(2, 1). Otherwise
        /// func_80048758(0, record+0x28, object+0x10, object+0x24) runs; when it returns nonzero,
        /// the entry at record+0x48 is compared with the current one from 0x800EDB3C to choose
        /// func_80046D74 with A0 of 14, 7 or 3, or no call at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016C40(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;/** Function func_80016C40 **/
            c.SP -= 0x18;
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x1f800000;
            c.A3 = mem.ReadU32(c.S0 + 0xa4);
            mem.WriteU32(c.SP + 0x14, c.RA);
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x62);
            // Signed test of the halfword; A0 = 0 is the first argument for func_80048758.
            if ((int)c.V0 >= 0) {
                c.A0 = 0;
                goto L_80016C6C;
            }
            // In the negative case A0 becomes 2 and control joins the shared poll-and-call
            // sequence.
            c.A0 = 0;
            c.A0 = 2;
        // Interrupts.Poll runs before func_80046D74 only on the paths with A0 of 2, 7 or 14. The
        // A0 = 3 path enters at L_80016CC4 and does not poll.
        L_80016C64:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 1;
            goto L_80016CC4;
        L_80016C6C:
            c.A1 = mem.ReadU32(c.A3 + 0x8c);
            c.A2 = c.A3 + 0x10;
            c.A3 = c.A3 + 0x24;
            c.A1 = c.A1 + 0x28;
            c.RA = 0x80016c84; // ksegaddr(L_80016C84); /** Function func_80048758 **/
            MediEvil_game.func_80048758(c, m);
            // A zero result from func_80048758 ends the routine with V0 = 0 and no further call.
            if (c.V0 == 0) {
                c.V0 = 0x800f0000;
                goto L_80016D3C;
            }
            c.V0 = 0x800f0000;
            // A0 becomes the first word of the entry at record+0x48, and V0 the +0x530 word of the
            // structure at 0x800EDB3C.
            c.A2 = mem.ReadU32(c.S0 + 0xa4);
            c.A1 = mem.ReadU32(c.A2 + 0x8c);
            c.V0 = mem.ReadU32(c.V0 - 0x24c4);
            c.V1 = mem.ReadU32(c.A1 + 0x48);
            c.V0 = mem.ReadU32(c.V0 + 0x530);
            c.A0 = mem.ReadU32(c.V1 + 0x0);
            if (c.V0 != c.A0) {
                c.V0 = 0x10000;
            }
            else {
                // For a matching entry, 0x10000 | 0x5F90 = 0x15F90 (90000) is compared unsigned
                // with the entry's +0x4 word. Above it gives A0 = 14, otherwise 7 (90001 → 14,
                // 90000 → 7). Either way record+0 takes the entry's first word.
                c.V0 = 0x10000;
                c.V1 = mem.ReadU32(c.V1 + 0x4);
                c.V0 = c.V0 | 0x5f90;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    mem.WriteU32(c.A1 + 0x0, c.A0);
                    c.A0 = 14;
                    goto L_80016C64;
                }
                mem.WriteU32(c.A1 + 0x0, c.A0);
                c.A0 = 7;
                goto L_80016C64;
            }
            // For a different entry, if record+0 already holds that word the routine returns 0
            // without a call.
            c.V0 = mem.ReadU32(c.A1 + 0x0);
            if (c.V0 == c.A0) {
                c.V0 = 0;
                goto L_80016D44;
            }
            c.V0 = 0;
            // Otherwise record+0x4 takes the word, and the words at its +0x24, +0x28 and +0x2C go
            // to record+0x8..+0x10 (the layout case 7 of func_80016A40_sv fills). Then
            // func_80046D74(3, 1) runs.
            mem.WriteU32(c.A1 + 0x4, c.A0);
            c.V1 = mem.ReadU32(c.A2 + 0x8c);
            c.V0 = mem.ReadU32(c.V1 + 0x4);
            c.V0 = mem.ReadU32(c.V0 + 0x24);
            mem.WriteU32(c.V1 + 0x8, c.V0);
            c.V1 = mem.ReadU32(c.A2 + 0x8c);
            c.V0 = mem.ReadU32(c.V1 + 0x4);
            c.V0 = mem.ReadU32(c.V0 + 0x28);
            mem.WriteU32(c.V1 + 0xc, c.V0);
            c.V1 = mem.ReadU32(c.A2 + 0x8c);
            c.V0 = mem.ReadU32(c.V1 + 0x4);
            c.A0 = 3;
            c.V0 = mem.ReadU32(c.V0 + 0x2c);
            c.A1 = 1;
            mem.WriteU32(c.V1 + 0x10, c.V0);
        // Every call path here passes A1 = 1.
        L_80016CC4:
            c.RA = 0x80016d50; // ksegaddr(L_80016D50); /** Function func_80046D74 **/
            MediEvil_game.func_80046D74(c, m);
        // V0 is set to 0 after the call, so the caller gets 0 whatever func_80046D74 returned.
        L_80016D3C:
            c.V0 = 0;
        L_80016D44:
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
            return;
        }

        /// <summary>
        /// Calls func_80048DB8(4, record+0x28, object+0x10, object+0x24). If that returns nonzero
        /// and the +0x4 word of the entry at record+0x48 is at most 0x15F8F (89999), record+0 takes
        /// the entry's first word, func_80046D74(7, 1) runs and 0 is returned. Every other case
        /// falls through to func_8003FC08, and its V0 is returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016D64(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;/** Function func_80016D64 **/
            c.SP -= 0x18;
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x1f800000;
            c.A3 = mem.ReadU32(c.S0 + 0xa4);
            c.A0 = 4;
            mem.WriteU32(c.SP + 0x14, c.RA);
            c.A2 = c.A3 + 0x10;
            c.A1 = mem.ReadU32(c.A3 + 0x8c);
            c.A3 = c.A3 + 0x24;
            c.A1 = c.A1 + 0x28;
            c.RA = 0x80016d90; // ksegaddr(L_80016D90); /** Function func_80048DB8 **/
            MediEvil_game.func_80048DB8(c, m);
            // The bound here is 0x15F8F, so an entry value of exactly 90000 counts as above it,
            // unlike the 0x15F90 test in func_80016C40: 90000 goes to func_8003FC08 and 89999 to
            // func_80046D74.
            if (c.V0 != 0) {
                c.V0 = mem.ReadU32(c.S0 + 0xa4);
                c.A2 = mem.ReadU32(c.V0 + 0x8c);
                c.A1 = mem.ReadU32(c.A2 + 0x48);
                c.V0 = 0x10000;
                c.V1 = mem.ReadU32(c.A1 + 0x4);
                c.V0 = c.V0 | 0x5f8f;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                // Above the bound, func_8003FC08 receives A0 = 7, A1 = the entry and A2 = the
                // record. When func_80048DB8 returned zero, it gets whatever argument registers
                // that call left.
                if (c.V0 != 0) {
                    c.A0 = 7;
                }
                else {
                    c.A0 = 7;
                    c.V0 = mem.ReadU32(c.A1 + 0x0);
                    c.A1 = 1;
                    mem.WriteU32(c.A2 + 0x0, c.V0);
                    c.RA = 0x80016dd4; // ksegaddr(L_80016DD4); /** Function func_80046D74 **/
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0;
                    goto L_80016E6C;
                }
            }
            c.RA = 0x80016de4; // ksegaddr(L_80016DE4); /** Function func_8003FC08 **/
            MediEvil_game.func_8003FC08(c, m);
        L_80016E6C:
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
            return;
        }

        /// <summary>
        /// Makes the same decision as func_80016D64, with the same arguments and 0x15F8F bound;
        /// only the fallback differs, calling func_8003FFCC, whose V0 is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016DF4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;/** Function func_80016DF4 **/
            c.SP -= 0x18;
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x1f800000;
            c.A3 = mem.ReadU32(c.S0 + 0xa4);
            c.A0 = 4;
            mem.WriteU32(c.SP + 0x14, c.RA);
            c.A2 = c.A3 + 0x10;
            c.A1 = mem.ReadU32(c.A3 + 0x8c);
            c.A3 = c.A3 + 0x24;
            c.A1 = c.A1 + 0x28;
            c.RA = 0x80016e20; // ksegaddr(L_80016E20); /** Function func_80048DB8 **/
            MediEvil_game.func_80048DB8(c, m);
            // A0 = 7 is set on both branches. The at-most-bound branch passes it to func_80046D74
            // and the other to func_8003FFCC.
            if (c.V0 != 0) {
                c.V0 = mem.ReadU32(c.S0 + 0xa4);
                c.A2 = mem.ReadU32(c.V0 + 0x8c);
                c.A1 = mem.ReadU32(c.A2 + 0x48);
                c.V0 = 0x10000;
                c.V1 = mem.ReadU32(c.A1 + 0x4);
                c.V0 = c.V0 | 0x5f8f;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = 7;
                }
                else {
                    c.A0 = 7;
                    c.V0 = mem.ReadU32(c.A1 + 0x0);
                    c.A1 = 1;
                    mem.WriteU32(c.A2 + 0x0, c.V0);
                    c.RA = 0x80016e64; // ksegaddr(L_80016E64); /** Function func_80046D74 **/
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0;
                    goto L_80016F04;
                }
            }
            c.RA = 0x80016e74; // ksegaddr(L_80016E74); /** Function func_8003FFCC **/
            MediEvil_game.func_8003FFCC(c, m);
        L_80016F04:
            c.RA = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
            return;
        }

        /// <summary>
        /// With +0x62 negative, only calls func_80046D74(2, 1). Otherwise it ORs 0x441 into the
        /// word at the object's +0x80 pointer when func_800A43B8 returns a positive odd number, and
        /// 0x481 for any other value. V0 is 0 on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016E84(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;/** Function func_80016E84 **/
            c.V0 = 0x1f800000;
            c.V1 = mem.ReadU32(c.V0 + 0xa4);
            c.SP -= 0x20;
            mem.WriteU32(c.SP + 0x18, c.RA);
            mem.WriteU32(c.SP + 0x14, c.S1);
            mem.WriteU32(c.SP + 0x10, c.S0);
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x62);
            if ((int)c.V0 >= 0) {
                c.A0 = 2;
            }
            else {
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 0x80016eb4; // ksegaddr(L_80016EB4); /** Function func_80046D74 **/
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0;
                goto L_80016F34;
            }
            // S1 keeps the +0x80 pointer and S0 its current word across the call, because both
            // registers are callee-saved.
            c.S1 = mem.ReadU32(c.V1 + 0x80);
            c.S0 = mem.ReadU32(c.S1 + 0x0);
            c.RA = 0x80016ed0; // ksegaddr(L_80016ED0); /** Function func_800A43B8 **/
            MediEvil_game.func_800A43B8(c, m);
            // Parity test: adding the sign bit, then shifting right 1 arithmetically and left 1,
            // rounds toward zero to even, and the result is compared with value − 1. They are
            // equal only for positive odd values: 5 → 4 vs 4 gives 0x441, 4 → 4 vs 3 gives 0x481,
            // −3 → −2 vs −4 gives 0x481.
            c.V1 = c.V0 >> 31;
            c.V1 = c.V0 + c.V1;
            c.V1 = (uint)((int)c.V1 >> 1);
            c.V1 = c.V1 << 1;
            c.V0 = c.V0 - 1;
            if (c.V1 != c.V0) {
                c.V0 = c.S0 | 0x481;
            }
            else {
                c.V0 = c.S0 | 0x481;
                c.V0 = c.S0 | 0x441;
            }
            // The OR only adds bits; every bit already set in the word is kept.
            mem.WriteU32(c.S1 + 0x0, c.V0);
            c.V0 = 0;
        L_80016F34:
            c.RA = mem.ReadU32(c.SP + 0x18);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
            return;
        }

        /// <summary>
        /// Runs per update with a 0x28-byte frame: S0 holds the halfword counter at object+0x90 and
        /// S1 the structure at object+0x8. It exits early like func_80016E84 (negative +0x62) and
        /// like func_80016D64 (func_80048DB8 nonzero and entry +0x4 at most 0x15F8F). Then it
        /// decrements the counter, and on underflow either sets flags or refills the counter modulo
        /// 37. Finally record+0x18 chooses func_8004A184 or func_8004A2E0. V0 is 0 on every exit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016F0C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory) m;/** Function func_80016F0C **/
            c.SP -= 0x28;
            mem.WriteU32(c.SP + 0x20, c.S2);
            c.S2 = 0x1f800000;
            c.A3 = mem.ReadU32(c.S2 + 0xa4);
            mem.WriteU32(c.SP + 0x24, c.RA);
            mem.WriteU32(c.SP + 0x1c, c.S1);
            mem.WriteU32(c.SP + 0x18, c.S0);
            c.S0 = mem.ReadU32(c.A3 + 0x90);
            // +0x62 is read as signed 16 bits; negative calls func_80046D74(2, 1) and returns 0.
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 0x62);
            c.S1 = mem.ReadU32(c.A3 + 0x8);
            if ((int)c.V0 >= 0) {
                c.A0 = 4;
            }
            else {
                c.A0 = 4;
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 0x80016f48; // ksegaddr(L_80016F48); /** Function func_80046D74 **/
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0;
                goto L_80017030;
            }
            c.A2 = c.A3 + 0x10;
            c.A1 = mem.ReadU32(c.A3 + 0x8c);
            c.A3 = c.A3 + 0x24;
            c.A1 = c.A1 + 0x28;
            c.RA = 0x80016f64; // ksegaddr(L_80016F64); /** Function func_80048DB8 **/
            MediEvil_game.func_80048DB8(c, m);
            // func_80048DB8 nonzero with entry +0x4 at most 0x15F8F gives the same
            // func_80046D74(7, 1) exit as func_80016D64. Above the bound, or on zero, execution
            // continues to the counter.
            if (c.V0 != 0) {
                c.V0 = mem.ReadU32(c.S2 + 0xa4);
                c.A2 = mem.ReadU32(c.V0 + 0x8c);
                c.A1 = mem.ReadU32(c.A2 + 0x48);
                c.V0 = 0x10000;
                c.V1 = mem.ReadU32(c.A1 + 0x4);
                c.V0 = c.V0 | 0x5f8f;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = 7;
                }
                else {
                    c.A0 = 7;
                    c.V0 = mem.ReadU32(c.A1 + 0x0);
                    c.A1 = 1;
                    mem.WriteU32(c.A2 + 0x0, c.V0);
                    c.RA = 0x80016fa8; // ksegaddr(L_80016FA8); /** Function func_80046D74 **/
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = 0;
                    goto L_80017030;
                }
            }
            // The counter is decremented as 16 bits and its sign is read through the shift by 16.
            // So 0 becomes 0xFFFF (negative) and takes the underflow path, while 1 becomes 0 and
            // does not.
            c.V0 = mem.ReadU16(c.S0 + 0x0);
            c.V0 = c.V0 - 1;
            mem.WriteU16(c.S0 + 0x0, (ushort)(c.V0 & 0xffff));
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0) {
                c.S2 = 0x1f800000;
            }
            else {
                c.S2 = 0x1f800000;
                c.A3 = mem.ReadU32(c.S2 + 0xa4);
                // func_80048758 is called with A0 = 0x11 and the usual record+0x28, object+0x10,
                // object+0x24.
                c.A0 = 0x11;
                c.A2 = c.A3 + 0x10;
                c.A1 = mem.ReadU32(c.A3 + 0x8c);
                c.A3 = c.A3 + 0x24;
                c.A1 = c.A1 + 0x28;
                c.RA = 0x80016fe8; // ksegaddr(L_80016FE8); /** Function func_80048758 **/
                MediEvil_game.func_80048758(c, m);
                // A nonzero result runs the same parity test as func_80016E84 but ORs 0x41
                // (positive odd) or 0x81. It then returns 0 at once, leaving the counter negative
                // and skipping the record+0x18 step.
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU32(c.S2 + 0xa4);
                    c.S1 = mem.ReadU32(c.V0 + 0x80);
                    c.S0 = mem.ReadU32(c.S1 + 0x0);
                    c.RA = 0x8001700c; // ksegaddr(L_8001700C); /** Function func_800A43B8 **/
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = c.V0 >> 31;
                    c.V1 = c.V0 + c.V1;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    c.V1 = c.V1 << 1;
                    c.V0 = c.V0 - 1;
                    if (c.V1 != c.V0) {
                        c.V0 = c.S0 | 0x81;
                    }
                    else {
                        c.V0 = c.S0 | 0x81;
                        c.V0 = c.S0 | 0x41;
                    }
                    mem.WriteU32(c.S1 + 0x0, c.V0);
                    goto L_80017038;
                }
                // A zero result refills the counter with func_800A43B8's result modulo 37.
                c.RA = 0x8001703c; // ksegaddr(L_8001703C); /** Function func_800A43B8 **/
                MediEvil_game.func_800A43B8(c, m);
                // 0xDD67C8A7 as a signed multiplier, plus adding V0 back and shifting right 5,
                // gives the quotient by 37 truncated toward zero. 37q is then built as (8q + q)·4
                // + q. Example: 100 gives q = 2 and 100 − 74 = 26, and −100 gives −26.
                c.V1 = 0xdd670000;
                c.V1 = c.V1 | 0xc8a7;
                long mriHexaTemp = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)mriHexaTemp;
                c.HI = (uint)(mriHexaTemp >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.T0 = c.HI;
                c.A0 = c.T0 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 5);
                c.A0 = c.A0 - c.V1;
                c.V1 = c.A0 << 3;
                c.V1 = c.V1 + c.A0;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.A0;
                c.V0 = c.V0 - c.V1;
                mem.WriteU16(c.S0 + 0x0, (ushort)(c.V0 & 0xffff));
            }
            // From here S0 is the 0x1F800000 base again, S1 is still the object+0x8 structure, and
            // A0 holds the record.
            c.S0 = 0x1f800000;
            c.V0 = mem.ReadU32(c.S0 + 0xa4);
            c.A0 = mem.ReadU32(c.V0 + 0x8c);
            c.V0 = mem.ReadU32(c.A0 + 0x18);
            // Zero at record+0x18 selects func_8004A184 with A0 = (record+0 word) + 0x24, A1 =
            // S1+0x68, A2 = S1+0x6C and A3 = record+0x1C. A nonzero value selects func_8004A2E0
            // below.
            if (c.V0 != 0) {
                c.A3 = c.A0 + 0x1c;
            }
            else {
                c.A3 = c.A0 + 0x1c;
                c.A1 = mem.ReadU32(c.S1 + 0x68);
                c.A0 = mem.ReadU32(c.A0 + 0x0);
                c.A2 = mem.ReadU32(c.S1 + 0x6c);
                c.A0 = c.A0 + 0x24;
                c.RA = 0x800170ac; // ksegaddr(L_800170AC); /** Function func_8004A184 **/
                MediEvil_game.func_8004A184(c, m);
                c.A0 = mem.ReadU32(c.S0 + 0xa4);
                c.V1 = mem.ReadU32(c.A0 + 0x8c);
                // The result is written to record+0x18 either way. Nonzero sets the byte at +0x20
                // of the object's +0x74 structure to 10, and zero sets it to 1.
                if (c.V0 != 0) {
                    mem.WriteU32(c.V1 + 0x18, c.V0);
                    goto L_8001702C;
                }
                mem.WriteU32(c.V1 + 0x18, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 0x74);
                c.V0 = 1;
                goto L_80017034;
            }
            // func_8004A2E0 gets the same A0, A2 and A3 but takes A1 from S1+0x70, and 0x401 sits
            // at SP+0x10 as a fifth, stack-passed argument.
            c.A0 = mem.ReadU32(c.A0 + 0x0);
            c.V0 = 0x401;
            mem.WriteU32(c.SP + 0x10, c.V0);
            c.A1 = mem.ReadU32(c.S1 + 0x70);
            c.A2 = mem.ReadU32(c.S1 + 0x6c);
            c.A0 = c.A0 + 0x24;
            c.RA = 0x800170e8; // ksegaddr(L_800170E8); /** Function func_8004A2E0 **/
            MediEvil_game.func_8004A2E0(c, m);
            c.A0 = mem.ReadU32(c.S0 + 0xa4);
            c.V1 = mem.ReadU32(c.A0 + 0x8c);
            // The result is handled as in the func_8004A184 branch: stored at record+0x18, then 10
            // for nonzero and 1 for zero.
            if (c.V0 != 0) {
                mem.WriteU32(c.V1 + 0x18, c.V0);
            }
            else {
                mem.WriteU32(c.V1 + 0x18, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 0x74);
                c.V0 = 1;
                goto L_80017034;
            }
        L_8001702C:
            c.V1 = mem.ReadU32(c.A0 + 0x74);
            c.V0 = 0xa;
        // Only the low byte of V0 is stored.
        L_80017034:
            mem.WriteU8(c.V1 + 0x20, (byte)(c.V0 & 0xff));
        L_80017038:
            c.V0 = 0;
        // The early func_80046D74 exits arrive here with V0 already 0. All exits restore RA and
        // S0–S2 and release the 0x28-byte frame.
        L_80017030:
            c.RA = mem.ReadU32(c.SP + 0x24);
            c.S2 = mem.ReadU32(c.SP + 0x20);
            c.S1 = mem.ReadU32(c.SP + 0x1c);
            c.S0 = mem.ReadU32(c.SP + 0x18);
            c.SP += 0x28;
            return;
        }

    }
}
