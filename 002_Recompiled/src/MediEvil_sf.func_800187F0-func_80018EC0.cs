/*
 * Routines that work on an emulated CPU register context and memory. Each one saves RA, and any S
 * registers it uses, in a frame on the emulated stack and restores them before returning. Five of
 * the seven read the pointer stored at 0x1F800000+164, here called the shared structure, and read
 * or update fields of it and of objects it points to. func_80018D10 writes the signed halfword at
 * offset 98 of that structure, and func_80018EC0 later branches on that halfword's sign.
 * func_800187F0 and func_80018D10 set bit 0x200 in word 40 of the object at its offset 12, and
 * func_80018BE8_sf tests that bit.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled {
    public static partial class MediEvil_sf {
        /// <summary>
        /// If the halfword reached through the pointer at 0x800F0000-0x24D8 is not 1, only
        /// func_80047210 runs. If it is 1 and the shared structure's byte 92 is also 1, bit 0x200
        /// is set and three calls follow in order: func_80046D74(2, 1), func_8004B54C(1,
        /// 0x800ED6C0, 3) and func_80048548(0xA5, 1). Any other byte value calls nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800187F0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 0x24D8);
            // The 0x18-byte frame keeps RA at SP+16, because each call below overwrites RA and it
            // must be restored at the end.
            c.SP -= 0x18;
            a.WriteU32(c.SP + 16, c.RA);
            c.A0 = a.ReadU16(c.V0);
            c.V0 = 1;
            if (c.A0 != c.V0) {
                c.V0 = 0x1F800000;
                goto L_800188C0;
            }
            c.V0 = 0x1F800000;
            c.V1 = a.ReadU32(c.V0 + 164);
            // The byte is sign-extended, so a stored 0xFF compares as -1 and never equals 1.
            c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 92);
            if (c.V0 != c.A0) {
                c.A0 = 2;
                goto L_80018910;
            }
            c.A0 = 2;
            c.V0 = a.ReadU32(c.V1 + 12);
            c.V1 = a.ReadU32(c.V0 + 40);
            c.A1 = 1;
            c.V1 = c.V1 | 0x200;
            a.WriteU32(c.V0 + 40, c.V1);
            // RA is loaded with the next address before each call to mirror a jump-and-link, so
            // the callee sees the return address it expects.
            c.RA = 0x80018844;
            func_80046D74(c, m);
            c.A0 = 1;
            c.A1 = 0x800F0000;
            c.A1 = c.A1 - 0x2940;
            c.A2 = 3;
            c.RA = 0x80018858;
            func_8004B54C(c, m);
            c.A0 = 0xA5;
            c.A1 = 1;
            c.RA = 0x80018864;
            func_80048548(c, m);
            goto L_80018910;

        L_800188C0:
            c.RA = 0x80018874;
            func_80047210(c, m);

        L_80018910:
            c.RA = a.ReadU32(c.SP + 16);
            c.SP += 0x18;
        }

        /// <summary>
        /// If word 0x50 of the object at offset 0x530 of the pointer at 0x800F0000-0x24C4 already
        /// has 0x100000 or 0x800 set, this returns at once. Otherwise it ORs in 0x810, which
        /// includes 0x800, so a repeat call exits early. It also sets 0x10000 in word 0x54, builds
        /// two three-halfword vectors on the stack, stores 1 at 0x800F0000-0x23F0 and calls
        /// func_800B2B68 with both vector addresses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018884(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000;
            c.A0 = a.ReadU32(c.V0 - 0x24C4);
            c.SP -= 0x28;
            a.WriteU32(c.SP + 36, c.RA);
            a.WriteU32(c.SP + 32, c.S0);
            c.S0 = a.ReadU32(c.A0 + 0x530);
            c.V1 = 0x100000;
            c.V0 = a.ReadU32(c.S0 + 0x50);
            c.V1 = c.V1 | 0x800;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                c.V1 = c.S0;
                goto L_800188E4;
            }
            c.V1 = c.S0;
            c.V0 = a.ReadU32(c.V1 + 0x50);
            c.V0 = c.V0 | 0x810;
            a.WriteU32(c.V1 + 0x50, c.V0);
            c.A0 = a.ReadU32(c.A0 + 0x530);
            c.V0 = a.ReadU32(c.A0 + 0x54);
            c.V1 = 0x10000;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A0 + 0x54, c.V0);
            // The first vector at SP+16..21 takes halfwords 0x14, 0x1A and 0x20 of the object. The
            // second at SP+24..29 takes halfwords 4, 0xA and 0x10 of the structure pointed to by
            // 0x800F0000-0x23E8.
            c.V0 = a.ReadU16(c.S0 + 0x14);
            a.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 0x1A);
            a.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V0 = 0x800F0000;
            c.A0 = a.ReadU16(c.S0 + 0x20);
            c.V1 = a.ReadU32(c.V0 - 0x23E8);
            a.WriteU16(c.SP + 20, (ushort)c.A0);
            c.V0 = a.ReadU16(c.V1 + 4);
            c.A1 = c.SP + 24;
            a.WriteU16(c.SP + 24, (ushort)c.V0);
            c.V0 = a.ReadU16(c.V1 + 0xA);
            c.A0 = 0x800F0000;
            a.WriteU16(c.SP + 26, (ushort)c.V0);
            c.V1 = a.ReadU16(c.V1 + 0x10);
            c.V0 = 1;
            a.WriteU32(c.A0 - 0x23F0, c.V0);
            c.A0 = c.SP + 16;
            a.WriteU16(c.SP + 28, (ushort)c.V1);
            c.RA = 0x80018934;
            func_800B2B68(c, m);
            c.A0 = c.V0;
            // The result is cut to signed 16 bits by shifting left 16 and then arithmetically
            // right 16, so 0x0001FFFF becomes -1.
            c.V0 = c.A0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Only a signed value of 0x201 or more updates halfword 0x42 of the object at word
            // 128. The sum is masked to 12 bits, so 4000 + 600 = 4600 is stored as 4600 & 0xFFF =
            // 504.
            c.V0 = (uint)((int)c.V0 < 0x201 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = a.ReadU32(c.S0 + 128);
                c.V0 = a.ReadU16(c.V1 + 0x42);
                c.V0 = c.V0 + c.A0;
                a.WriteU16(c.V1 + 0x42, (ushort)c.V0);
                c.V1 = a.ReadU32(c.S0 + 128);
                c.V0 = a.ReadU16(c.V1 + 0x42);
                c.V0 = c.V0 & 0xFFF;
                a.WriteU16(c.V1 + 0x42, (ushort)c.V0);
            }

        L_800188E4:
            c.RA = a.ReadU32(c.SP + 36);
            // S0 is callee-saved, so it is restored from SP+32 before returning.
            c.S0 = a.ReadU32(c.SP + 32);
            c.SP += 0x28;
        }

        /// <summary>
        /// Calls func_800A403C(0x6C, 0) and uses the returned address as a block. It writes
        /// halfword 8 at offset 0, then at offset 76 the words 0x1000, 0, 0x1000, 0 and the
        /// halfword 0x1000. Three words taken from the shared structure follow. Finally it passes a
        /// parameter block built on its own stack to func_800534A4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001898C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 0x28;
            c.A0 = 0x6C;
            c.A1 = 0;
            c.V0 = 0xE;
            // The stack block holds byte 0xE at +16, zero bytes at +17..19, word 10 at +20 and
            // bytes 0x19, 0x19, 0x32 at +24..26. RA sits after the block at SP+32.
            a.WriteU8(c.SP + 16, (byte)c.V0);
            c.V0 = 0xA;
            a.WriteU32(c.SP + 20, c.V0);
            c.V0 = 0x19;
            a.WriteU8(c.SP + 24, (byte)c.V0);
            a.WriteU8(c.SP + 25, (byte)c.V0);
            c.V0 = 0x32;
            a.WriteU32(c.SP + 32, c.RA);
            a.WriteU8(c.SP + 17, (byte)0);
            a.WriteU8(c.SP + 18, (byte)0);
            a.WriteU8(c.SP + 19, (byte)0);
            a.WriteU8(c.SP + 26, (byte)c.V0);
            c.RA = 0x800189D0;
            func_800A403C(c, m);
            c.A1 = c.V0;
            c.V0 = 8;
            c.V1 = 0x1000;
            a.WriteU16(c.A1, (ushort)c.V0);
            c.V0 = 0x1F800000;
            c.A0 = a.ReadU32(c.V0 + 164);
            c.A2 = c.A1 + 76;
            a.WriteU32(c.A1 + 76, c.V1);
            a.WriteU32(c.A2 + 4, 0);
            a.WriteU32(c.A2 + 0x8, c.V1);
            a.WriteU32(c.A2 + 0xC, 0);
            a.WriteU16(c.A2 + 0x10, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A0 + 128);
            // The block's offset 100 gets the shared structure's word 40 when its word 128 is zero
            // or bit 0x20 of its word 80 is set. Otherwise it gets halfword 144 of the object at
            // word 128. Offsets 96 and 104 always receive words 36 and 44.
            if (c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 80);
                c.V0 = c.V0 & 0x20;
                if (c.V0 == 0) goto L_80018A40;
            }
            c.V0 = a.ReadU32(c.A0 + 36);
            a.WriteU32(c.A2 + 0x14, c.V0);
            c.V0 = a.ReadU32(c.A0 + 40);
            a.WriteU32(c.A2 + 0x18, c.V0);
            goto L_80018A50;

        L_80018A40:
            c.V0 = a.ReadU32(c.A0 + 36);
            a.WriteU32(c.A2 + 0x14, c.V0);
            c.V0 = a.ReadU32(c.A0 + 128);
            // The halfword is sign-extended, so 0xFFF0 is stored as the word 0xFFFFFFF0, which is
            // -16.
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 144);
            a.WriteU32(c.A2 + 0x18, c.V0);

        L_80018A50:
            c.V0 = a.ReadU32(c.A0 + 44);
            a.WriteU32(c.A2 + 0x1C, c.V0);
            c.A0 = c.SP + 16;
            c.RA = 0x80018A70;
            func_800534A4(c, m);
            c.RA = a.ReadU32(c.SP + 32);
            c.SP += 0x28;
        }

        /// <summary>
        /// Walks A1 eight-byte entries starting at A0, and returns at once if A1 &lt;= 0. Each
        /// entry's first word points to three signed halfwords. These are compared with each
        /// eight-byte record in the table at word 24 of the object at word 100 of the pointer at
        /// 0x800F0000-0x119C+24, whose count is that object's halfword 16. The first record whose
        /// three differences are each below 5 in absolute value, and not all zero, is copied over
        /// the position, and the walk moves to the next entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018A80_sf(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 0x10;
            c.T1 = c.A0;
            if ((int)c.A1 <= 0) {
                c.T3 = 0;
                goto L_80018B74;
            }
            c.T3 = 0;
            c.V0 = 0x800F0000;
            c.T5 = c.V0 - 0x119C;
        L_80018AB0:
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.T5 + 24);
            c.V0 = a.ReadU32(c.V0 + 100);
            c.V1 = a.ReadU16(c.V0 + 16);
            c.T0 = a.ReadU32(c.V0 + 24);
            if (c.V1 == 0) {
                c.T2 = 0;
                goto L_80018B60;
            }
            c.T2 = 0;
            c.V0 = 0x800F0000;
            c.T4 = c.V0 - 0x119C;
            // A3 points at a record's third halfword and A3-2 at its second. A3 advances by 8 in
            // step with T0.
            c.A3 = c.T0 + 4;
        L_80018AE4:
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.T1);
            c.A0 = (uint)(short)a.ReadU16(c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.T0);
            c.A0 = c.A0 - c.V0;
            // The three differences are kept at SP, SP+4 and SP+8 in the 0x10 frame and reloaded
            // for the checks.
            a.WriteU32(c.SP, c.A0);
            c.V0 = a.ReadU32(c.T1);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 2);
            c.V0 = (uint)(short)a.ReadU16(c.A3 - 2);
            c.A2 = c.V1 - c.V0;
            a.WriteU32(c.SP + 4, c.A2);
            c.V0 = a.ReadU32(c.T1);
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 4);
            c.V0 = (uint)(short)a.ReadU16(c.A3);
            c.V1 = c.V1 - c.V0;
            if (c.A0 != 0) {
                a.WriteU32(c.SP + 8, c.V1);
                goto L_80018B10;
            }
            a.WriteU32(c.SP + 8, c.V1);
            // When all three differences are zero the record is skipped, so an exact match is
            // never copied.
            if (c.A2 == 0 && c.V1 == 0) goto L_80018B4C;

        L_80018B10:
            c.V0 = a.ReadU32(c.SP);
            // This is the absolute value by sign mask: V1 = x >> 31 is 0 or -1, and (x ^ V1) - V1.
            // For x = -3 this gives 2 - (-1) = 3, which passes the check because 3 < 5.
            c.V1 = (uint)((int)c.V0 >> 31);
            c.V0 = c.V0 ^ c.V1;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 < 0x5 ? 1 : 0);
            if (c.V0 == 0) goto L_80018B4C;
            c.V0 = a.ReadU32(c.SP + 4);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.V0 = c.V0 ^ c.V1;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 < 0x5 ? 1 : 0);
            if (c.V0 == 0) goto L_80018B4C;
            c.V0 = a.ReadU32(c.SP + 8);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.V0 = c.V0 ^ c.V1;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)c.V0 < 0x5 ? 1 : 0);
            if (c.V0 == 0) goto L_80018B4C;
            c.V1 = a.ReadU32(c.T1);
            c.V0 = a.ReadU32(c.T0);
            // One 32-bit copy moves the first two halfwords together, and the third halfword is
            // copied separately.
            a.WriteU32(c.V1, c.V0);
            c.V1 = a.ReadU32(c.T1);
            c.V0 = a.ReadU16(c.A3);
            a.WriteU16(c.V1 + 4, (ushort)c.V0);
            goto L_80018B60;

        L_80018B4C:
            c.V0 = a.ReadU32(c.T4 + 24);
            c.T2 = c.T2 + 1;
            c.V0 = a.ReadU32(c.V0 + 100);
            c.A3 = c.A3 + 8;
            c.V0 = a.ReadU16(c.V0 + 16);
            // The record count is re-read on every pass and compared as a signed value.
            c.V0 = (uint)((int)c.T2 < (int)c.V0 ? 1 : 0);
            if (c.V0 != 0) {
                c.T0 = c.T0 + 8;
                goto L_80018AE4;
            }
            c.T0 = c.T0 + 8;

        L_80018B60:
            c.T3 = c.T3 + 1;
            c.V0 = (uint)((int)c.T3 < (int)c.A1 ? 1 : 0);
            if (c.V0 != 0) {
                c.T1 = c.T1 + 8;
                goto L_80018AB0;
            }
            c.T1 = c.T1 + 8;

        L_80018B74:
            c.SP += 0x10;
        }

        /// <summary>
        /// Captures the object at word 8 of the shared structure and then calls func_80047FC8. It
        /// clears words 0, 4 and 24 of the block at the shared structure's word 140, and passes
        /// byte 91 of the captured object with block+28 to func_80068788. After that it writes
        /// words 40 through 68 of the block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018BE8_sf(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 0x20;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x1F800000;
            c.V0 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = a.ReadU32(c.V0 + 8);
            c.RA = 0x80018C0C;
            func_80047FC8(c, m);
            c.V1 = a.ReadU32(c.S0 + 164);
            c.V0 = a.ReadU32(c.V1 + 140);
            a.WriteU32(c.V0 + 24, 0);
            c.V0 = a.ReadU32(c.V1 + 140);
            a.WriteU32(c.V0 + 4, 0);
            a.WriteU32(c.V0, 0);
            c.A1 = a.ReadU32(c.V1 + 140);
            c.A0 = a.ReadU8(c.S1 + 91);
            c.A1 = c.A1 + 28;
            c.RA = 0x80018C40;
            func_80068788(c, m);
            c.V1 = a.ReadU32(c.S0 + 164);
            c.A0 = a.ReadU32(c.V1 + 140);
            c.V0 = 0x3E;
            a.WriteU32(c.A0 + 40, c.V0);
            c.A0 = a.ReadU32(c.V1 + 140);
            c.V0 = 0x77;
            a.WriteU32(c.A0 + 44, c.V0);
            c.A0 = a.ReadU32(c.V1 + 140);
            c.V0 = a.ReadU32(c.S1 + 100);
            a.WriteU32(c.A0 + 48, c.V0);
            c.A0 = a.ReadU32(c.V1 + 140);
            c.V0 = 0xF424;
            a.WriteU32(c.A0 + 52, c.V0);
            c.V0 = 0x800E0000;
            c.V0 = a.ReadU16(c.V0 + 0x11E0);
            c.A1 = a.ReadU32(c.V1 + 140);
            // The zero-extended halfword at 0x800E11E0 is copied into both halves, so 0x1234
            // becomes 0x12341234.
            c.A0 = c.V0 << 16;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.A1 + 56, c.V0);
            c.A0 = a.ReadU32(c.V1 + 140);
            c.V0 = 0x1050000;
            a.WriteU32(c.A0 + 60, c.V0);
            c.A0 = a.ReadU32(c.V1 + 140);
            c.V0 = a.ReadU8(c.S1 + 90);
            a.WriteU32(c.A0 + 64, c.V0);
            c.V0 = a.ReadU32(c.V1 + 140);
            a.WriteU32(c.V0 + 68, 0);
            c.A0 = a.ReadU32(c.V1 + 12);
            c.V1 = a.ReadU8(c.A0 + 6);
            // Byte 6 of the object at word 12 selects the call. A value of 0 calls
            // func_80046D74(2, 1). A value of 1 with bit 0x200 of word 40 set also calls (2, 1),
            // and with the bit clear calls (13, 1). Any other value makes no call.
            if (c.V1 == 0) {
                c.V0 = 0x1;
                goto L_80018CF0;
            }
            c.V0 = 0x1;
            if (c.V1 != c.V0) {
                goto L_80018D0C;
            }
            c.V0 = a.ReadU32(c.A0 + 40);
            c.V0 = c.V0 & 0x200;
            if (c.V0 == 0) {
                c.A0 = 0xD;
                goto L_80018CF4;
            }
            c.A0 = 0xD;

        L_80018CF0:
            c.A0 = 2;

        L_80018CF4:
            c.A1 = 1;
            c.RA = 0x80018CFC;
            func_80046D74(c, m);

        L_80018D0C:
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP += 0x20;
        }

        /// <summary>
        /// Sets halfword 98 of the shared structure to func_800A43B8's result modulo 150. It copies
        /// word 52 of the object at word 8 into word 104 of the object at word 128. Then it acts on
        /// the signed byte 92: cases 2, 5, 11 and 13 each have their own handling, and other values
        /// do nothing more. Every path then clears word 24 of the block at word 140.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018D10(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 0x20;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = 0x1B4E0000;
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = 0x1F800000;
            c.V0 = a.ReadU32(c.S0 + 164);
            a.WriteU32(c.SP + 28, c.RA);
            a.WriteU32(c.SP + 24, c.S2);
            c.S2 = a.ReadU32(c.V0 + 144);
            c.S1 = c.S1 | 0x81B5;
            c.RA = 0x80018D3C;
            func_800A43B8(c, m);
            // Multiplying by 0x1B4E81B5 and shifting HI right by 4 yields the quotient by 150, and
            // subtracting the sign bit truncates it toward zero. Then q*150 is built as ((q*5)<<4
            // - q*5)<<1. For 400: q = 2, 400 - 300 = 100.
            var mod30Product = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)mod30Product;
            c.HI = (uint)(mod30Product >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A1 = a.ReadU32(c.S0 + 164);
            c.A2 = c.HI;
            c.A0 = (uint)((int)c.A2 >> 0x4);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 1;
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.A1 + 98, (ushort)c.V0);
            c.V0 = a.ReadU32(c.A1 + 8);
            c.V1 = a.ReadU32(c.A1 + 128);
            c.V0 = a.ReadU32(c.V0 + 52);
            a.WriteU32(c.V1 + 104, c.V0);
            c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 92);
            c.V0 = 5;
            // Case 5 is tested first. Values of 6 or more go to the 11 and 13 checks, and lower
            // values go to the check for 2.
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 0x6 ? 1 : 0);
                goto L_80018E7C;
            }
            c.V0 = (uint)((int)c.V1 < 0x6 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 0x2;
                goto L_80018E50;
            }
            c.V0 = 0x2;
            if (c.V1 == c.V0) {
                c.V0 = 0x1F800000;
                goto L_80018E38;
            }
            c.V0 = 0x1F800000;
            goto L_80018EB8;

        L_80018E50:
            c.V0 = 0xB;
            if (c.V1 == c.V0) {
                c.V0 = 0xD;
                goto L_80018E88;
            }
            c.V0 = 0xD;
            if (c.V1 == c.V0) {
                c.V0 = 0x1F800000;
                goto L_80018EA4;
            }
            c.V0 = 0x1F800000;
            goto L_80018EB8;

        L_80018E38:
            c.RA = 0x80018DD0;
            func_800A43B8(c, m);
            // Case 2 replaces halfword 98 with a fresh result modulo 300, using the same
            // multiplier with a shift of 5. For 700: q = 2, 700 - 600 = 100.
            var mod60Product = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)mod60Product;
            c.HI = (uint)(mod60Product >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.A2 = c.HI;
            c.A0 = (uint)((int)c.A2 >> 0x5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.A0 = c.V1 << 4;
            c.A0 = c.A0 - c.V1;
            c.A0 = c.A0 << 2;
            c.V1 = a.ReadU32(c.S0 + 164);
            c.V0 = c.V0 - c.A0;
            a.WriteU16(c.V1 + 98, (ushort)c.V0);
            goto L_80018EB4;

        L_80018E7C:
            c.RA = 0x80018E10;
            func_800A43B8(c, m);
            c.V1 = 0x55550000;
            c.V1 = c.V1 | 0x5556;
            // Multiplying by 0x55555556 gives the quotient by 3 in HI with no shift. For 8: q = 2,
            // 8 - 6 = 2, and adding 3 stores 5. A non-negative result therefore gives 3 to 5 at
            // the halfword S2 points to, taken from word 144 at entry.
            var mod3Product = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)mod3Product;
            c.HI = (uint)(mod3Product >> 32);
            c.A0 = (uint)((int)c.V0 >> 31);
            c.A2 = c.HI;
            c.A0 = c.A2 - c.A0;
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V0 = c.V0 - c.V1;
            c.V1 = a.ReadU32(c.S0 + 164);
            c.V0 = c.V0 + 3;
            a.WriteU16(c.S2, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 8);
            c.V0 = a.ReadU32(c.V0 + 52);
            c.V1 = a.ReadU32(c.V1 + 128);
            // In case 5, word 104 gets twice word 52 instead of the plain copy made earlier.
            c.V0 = c.V0 << 1;
            a.WriteU32(c.V1 + 104, c.V0);
            goto L_80018EB4;

        L_80018E88:
            c.V0 = a.ReadU32(c.A1 + 80);
            // In case 11, the mask 0xFFFFFF3F clears bits 0x40 and 0x80 of word 80 and leaves the
            // rest.
            c.V1 = 0xFFFFFF3F;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A1 + 80, c.V0);
            goto L_80018EB4;

        L_80018EA4:
            c.V0 = a.ReadU32(c.A1 + 12);
            c.V1 = a.ReadU32(c.V0 + 40);
            // In case 13, bit 0x200 is set in word 40 and halfword 98 is fixed at 30, replacing
            // the modulo value.
            c.V1 = c.V1 | 0x200;
            a.WriteU32(c.V0 + 40, c.V1);
            c.V0 = 0x1E;
            a.WriteU16(c.A1 + 98, (ushort)c.V0);

        L_80018EB4:
            c.V0 = 0x1F800000;

        L_80018EB8:
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V0 = a.ReadU32(c.V0 + 140);
            a.WriteU32(c.V0 + 24, 0);
            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP += 0x20;
        }

        /// <summary>
        /// If the shared structure's signed halfword 98 is zero or positive, bits 0x401 are set in
        /// word 0 of the object at word 128. If it is negative, for example 0x8000 read as -32768,
        /// func_80046D74(2, 1) is called instead. V0 is left at 0 on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018EC0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V1 = a.ReadU32(c.V0 + 164);
            c.SP -= 0x18;
            a.WriteU32(c.SP + 16, c.RA);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98);
            if ((int)c.V0 >= 0) {
                c.V0 = 0;
                c.A0 = a.ReadU32(c.V1 + 128);
                c.V1 = a.ReadU32(c.A0);
                c.V1 = c.V1 | 0x401;
                a.WriteU32(c.A0, c.V1);
                goto L_80018F10;
            }
            c.V0 = 0;
            c.A0 = 2;
            c.A1 = 1;
            c.RA = 0x80018F08;
            func_80046D74(c, m);
            c.V0 = 0;

            L_80018F10:
            c.RA = a.ReadU32(c.SP + 16);
            c.SP += 0x18;
        }
    }
}
