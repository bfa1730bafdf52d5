/*
 * Routines that act on the object whose pointer is kept at 0x1F8000A4 and on the sub-object in its
 * +0x90 word, working on the register state in CpuContext. Each method builds its own stack frame
 * in PSMemory through c.SP, saves RA and any S registers it uses there, and restores them before
 * returning. Several share state: func_800129A8 sets the +0x38 word of the +0x90 sub-object to 1,
 * func_80012924 clears it, and func_80012AA0 acts only while it is 1. func_80012C24 clears the two
 * slots that func_80012C4C fills and empties, and func_80012FC4 passes to func_800A42B4 the header
 * and record block that func_80012E90_pd builds and stores at 0x800EE088.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_pd {

        /// <summary>
        /// Tests the signed halfword at +0x62 of the object at 0x1F8000A4. Only when it is negative
        /// does it write 7 to byte +0x18 of the +0x90 sub-object and call func_80046D74 with A0 =
        /// 0xD and A1 = 1. Both paths return V0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800127F0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x18;
            a.WriteU32(c.SP + 0x10, c.RA);
            // The halfword is sign-extended, so a stored 0x8000 becomes 0xFFFF8000 and takes the
            // negative branch, while 0x7FFF does not.
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x62);
            c.A0 = a.ReadU32(c.V0 + 0x90);
            // A non-negative value skips both the store and the call.
            if ((int)c.V1 >= 0) {
                c.V0 = 0x7;
            } else {
            c.V0 = 0x7;
            a.WriteU8(c.A0 + 0x18, (byte)c.V0);
            c.A0 = 0xD;
            c.A1 = 0x1;
            c.RA = 0x80012820;
            MediEvil_game.func_80046D74(c, m);
            }
            // RA is reloaded from the frame because the call on the negative path overwrites it.
            c.RA = a.ReadU32(c.SP + 0x10);
            c.V0 = 0;
            c.SP += 0x18;
        }


        /// <summary>
        /// Derives a point from the object at 0x1F8000A4 and offsets it by that object's words at
        /// +0x24, +0x28 and +0x2C. It passes the three sums as 16-bit values to func_80043434, then
        /// calls func_800434EC and updates the record reached through the result's +0x90 word.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012830(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP -= 0x30;
            // func_800A4880 receives A0 = object + 0x10, A1 = 0x80015248 and A2 = the 12-byte
            // local buffer at SP+0x18; the buffer's three words are read back as its result.
            c.A1 = 0x80010000;
            c.A1 += 21064;
            // S0 is saved so it can hold 0x1F800000 across the calls.
            a.WriteU32(c.SP + 0x28, c.S0);
            c.S0 = 0x1F800000;
            c.A0 = a.ReadU32(c.S0 + 0xA4);
            c.A2 = c.SP + 0x18;
            a.WriteU32(c.SP + 0x2C, c.RA);
            c.A0 += 0x10;
            c.RA = 0x80012858;
            MediEvil_game.func_800A4880(c, m);
            // The object pointer is re-read into A1 after the call. Each sum is written back, and
            // only the halfword at the word's address is passed on. For example, a buffer word of
            // 0x100 plus a +0x24 word of 0x20 sends 0x120, and any bits above 16 are dropped.
            c.A1 = a.ReadU32(c.S0 + 0xA4);
            c.V0 = a.ReadU32(c.SP + 0x18);
            c.V1 = a.ReadU32(c.A1 + 0x24);
            c.A0 = 0x1E;
            c.V0 += c.V1;
            a.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = a.ReadU32(c.SP + 0x1C);
            c.V1 = a.ReadU32(c.A1 + 0x28);
            c.A2 = a.ReadU16(c.SP + 0x18);
            c.V0 += c.V1;
            a.WriteU32(c.SP + 0x1C, c.V0);
            c.V0 = a.ReadU32(c.SP + 0x20);
            c.V1 = a.ReadU32(c.A1 + 0x2C);
            c.A3 = a.ReadU16(c.SP + 0x1C);
            c.V0 += c.V1;
            a.WriteU32(c.SP + 0x20, c.V0);
            c.V0 = a.ReadU16(c.SP + 0x20);
            c.A1 = 0;
            // The fifth and sixth arguments are the stack words at SP+0x10 (the z halfword) and
            // SP+0x14 (zero).
            a.WriteU32(c.SP + 0x14, 0);
            a.WriteU32(c.SP + 0x10, c.V0);
            c.RA = 0x800128AC;
            MediEvil_game.func_80043434(c, m);
            c.RA = 0x800128B4;
            // func_800434EC runs with whatever registers func_80043434 left. Its V0 result is
            // taken as an object whose +0x90 word points to the record updated below.
            MediEvil_game.func_800434EC(c, m);
            c.V1 = a.ReadU32(c.V0 + 0x90);
            c.A1 = a.ReadU32(c.S0 + 0xA4);
            c.A0 = a.ReadU16(c.V1);
            c.V0 = 0xA;
            // The record gets 10 in its halfword at +2 and the object pointer from 0x1F8000A4 at
            // +4. Bits 0 and 1 are set in its first halfword and the other bits are kept, so
            // 0x0010 becomes 0x0013.
            a.WriteU16(c.V1 + 0x2, (ushort)c.V0);
            a.WriteU32(c.V1 + 0x4, c.A1);
            c.A0 |= 0x3;
            a.WriteU16(c.V1, (ushort)c.A0);
            c.RA = a.ReadU32(c.SP + 0x2C);
            c.S0 = a.ReadU32(c.SP + 0x28);
            c.SP += 0x30;
        }

        /// <summary>
        /// Performs only the final halfword store and frame teardown of func_80012830. It writes A0
        /// to the halfword at V1, restores RA and S0 from SP+0x2C and SP+0x28, and pops 0x30 bytes,
        /// so the caller must already have a frame laid out that way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800128D0_pd(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            a.WriteU16(c.V1, (ushort)c.A0);
            c.RA = a.ReadU32(c.SP + 0x2C);
            c.S0 = a.ReadU32(c.SP + 0x28);
            c.SP += 0x30;
        }

        /// <summary>
        /// Reads the halfword at the address held in the word at 0x800EDB28. If it equals 1, it
        /// calls func_80048548 with A0 = 0x23 and A1 = 1. In every case it then calls func_80047210
        /// with A0 = 0x23.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800128E4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 0x24D8);
            c.SP -= 0x18;
            a.WriteU32(c.SP + 0x10, c.RA);
            c.V1 = a.ReadU16(c.V0);
            c.V0 = 0x1;
            if (c.V1 != c.V0) {
            // On this path A1 is left as the caller passed it. On the other path, func_80047210
            // gets whatever A1 remains after func_80048548 is called with A1 = 1.
            c.A0 = 0x23;
            } else {
            c.A0 = 0x23;
            c.A1 = c.V0;
            c.RA = 0x8001290C;
            MediEvil_game.func_80048548(c, m);
            }
            c.RA = 0x80012914;
            MediEvil_game.func_80047210(c, m);
            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }


        /// <summary>
        /// Calls func_80047FC8 and then func_80046D74(1, 1), and clears bit 0 of a byte reached
        /// through a pointer chain from the object at 0x1F8000A4. It then calls func_800472F8 and
        /// finally zeroes the +0x38 word of the +0x90 sub-object, which was read into S1 before the
        /// calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012924(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP -= 0x20;
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x1F800000;
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            a.WriteU32(c.SP + 0x18, c.RA);
            a.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = a.ReadU32(c.V0 + 0x90);
            c.RA = 0x80012948;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 0x80012954;
            MediEvil_game.func_80046D74(c, m);
            // Walks from the object through +0x74, +0x4, +0x20 and +0x14, and each step must yield
            // a readable pointer.
            c.V0 = a.ReadU32(c.S0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x74);
            c.V0 = a.ReadU32(c.V0 + 0x4);
            c.A0 = 1;
            c.V0 = a.ReadU32(c.V0 + 0x20);
            c.A1 = 0x80010000;
            c.V1 = a.ReadU32(c.V0 + 0x14);
            c.A1 += 21536;
            c.V0 = a.ReadU8(c.V1 + 0x1);
            c.A2 = c.A0;
            // Masking with 0xFE clears only bit 0 of byte +1, so 0x03 becomes 0x02 and 0x02 stays
            // 0x02.
            c.V0 &= 0xFE;
            a.WriteU8(c.V1 + 0x1, (byte)c.V0);
            c.RA = 0x80012990;
            // The arguments are A0 = 1, A1 = 0x80015420 and A2 = 1.
            MediEvil_game.func_800472F8(c, m);
            a.WriteU32(c.S1 + 0x38, 0);
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }
    

        /// <summary>
        /// Acts only when the signed byte at +0x5C of the object at 0x1F8000A4 equals 2. It
        /// prepares a 12-byte local block, passes it with the +0x90 sub-object to func_8003D6A8,
        /// sets that sub-object's +0x38 word to 1, and calls func_8004E730 twice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800129A8(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP -= 0x28;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.A0 = 0x2;
            a.WriteU32(c.SP + 0x24, c.RA);
            a.WriteU32(c.SP + 0x20, c.S0);
            // Sign extension makes 0xFE read as 0xFFFFFFFE, so only a stored 0x02 matches.
            c.V1 = (uint) (sbyte)a.ReadU8(c.V0 + 0x5C);
            c.S0 = a.ReadU32(c.V0 + 0x90);
            if (c.V1 != c.A0) {
            c.A0 = c.SP + 0x10;
            } else {
            c.A0 = c.SP + 0x10;
            c.A1 = 0;
            c.A2 = 0xC;
            c.RA = 0x800129DC;
            // func_8002348C is called with the local block at SP+0x10, 0 and 0xC before 0x3811 is
            // written into the block's first halfword.
            MediEvil_game.func_8002348C(c, m);
            c.A0 = c.SP + 0x10;
            c.A1 = c.S0;
            c.V0 = 0x3811;
            a.WriteU16(c.SP + 0x10, (ushort)c.V0);
            c.RA = 0x800129F0;
            MediEvil_game.func_8003D6A8(c, m);
            c.A0 = 0xB694;
            c.A1 = 0xC000;
            c.A2 = 0;
            c.V0 = 0x1;
            // The flag is set to 1 before the two func_8004E730 calls. func_80012AA0 acts only
            // while it holds exactly 1, and func_80012924 sets it back to 0.
            a.WriteU32(c.S0 + 0x38, c.V0);
            c.RA = 0x80012A08;
            MediEvil_game.func_8004E730(c, m);
            // Both calls pass A1 = 0xC000 and A2 = 0 and differ only in A0 (0xB694, then 0xB695).
            c.A0 = 0xB695;
            c.A1 = 0xC000;
            c.A2 = 0;
            c.RA = 0x80012A18;
            MediEvil_game.func_8004E730(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0x24);
            c.S0 = a.ReadU32(c.SP + 0x20);
            c.SP += 0x28;
        }
    
        /// <summary>
        /// Calls func_8003D838 on the +0x90 sub-object. When the word at 0x800EEE1C leaves a
        /// remainder of 1 after division by 20, it picks 0x92 or 0x93 from bit 0 of a func_800A43B8
        /// result and passes that to func_80048548 with A1 = 1. It returns V0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012A28(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x18;
            a.WriteU32(c.SP + 0x10, c.RA);
            c.A0 = a.ReadU32(c.V0 + 0x90);
            c.RA = 0x80012A44;
            MediEvil_game.func_8003D838(c, m);
            c.V0 = 0x800F0000;
            c.A0 = a.ReadU32(c.V0 - 0x11E4);
            c.V0 = 0xCCCC0000;
            c.V0 |= 0xCCCD;
            // The high word of the 64-bit product by 0xCCCCCCCD lands in HI, and shifting it right
            // by 4 gives the value divided by 20, rounded down. For example, 41 gives HI = 32, and
            // 32 >> 4 = 2.
            ulong tmpD = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)tmpD;
            c.HI = (uint)(tmpD >> 32);
            // A0 is decremented after the multiply, so the test compares (x / 20) * 20 with x - 1.
            c.A0 -= 1;
            c.A2 = c.HI;
            c.V1 = c.A2 >> 4;
            // (V1 << 2) + V1 is V1 * 5, and the further << 2 makes V1 * 20, so x = 41 gives V0 =
            // 40.
            c.V0 = c.V1 << 2;
            c.V0 += c.V1;
            c.V0 <<= 2;
            // For x = 41 the test is 40 == 40 and the call is made. For x = 40 it compares 40 with
            // 39 and skips, and for x = 0 it compares 0 with 0xFFFFFFFF and skips.
            if (c.V0 == c.A0) {
            c.RA = 0x80012A80;
            MediEvil_game.func_800A43B8(c, m);
            // Bit 0 of the result picks the first argument: 0 gives 0x92 and 1 gives 0x93.
            c.V0 &= 0x1;
            c.A0 = c.V0 | 0x92;
            c.A1 = 0x1;
            c.RA = 0x80012A90;
            MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0x10);
            c.V0 = 0;
            c.SP += 0x18;
        }
    

        /// <summary>
        /// Calls func_8003D808 with the +0x90 sub-object only when that sub-object's +0x38 word is
        /// exactly 1. Any other value, including other non-zero values, skips the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012AA0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x18;
            a.WriteU32(c.SP + 0x10, c.RA);
            c.A0 = a.ReadU32(c.V0 + 0x90);
            c.V1 = a.ReadU32(c.A0 + 0x38);
            c.V0 = 0x1;
            if (c.V1 == c.V0) {
            c.RA = 0x80012AD0;
            MediEvil_game.func_8003D808(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }


        /// <summary>
        /// Makes only the first two calls of func_80012924: func_80047FC8 with the caller's
        /// registers, then func_80046D74 with A0 = A1 = 1. It touches no flag or byte afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012AE0_pd(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            
            c.SP -= 0x18;
            a.WriteU32(c.SP + 0x10, c.RA);
            c.RA = 0x80012AF0;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 0x1;
            c.A1 = c.A0;
            c.RA = 0x80012AFC;
            MediEvil_game.func_80046D74(c, m);
            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }

        /// <summary>
        /// Consumes two one-shot flag bytes at 0x800EE92C + 0xC and + 0xD, then transforms a fixed
        /// local vector through func_800A4588. It copies a block from the object held at 0x800EDB40
        /// into the object at 0x1F8000A4, and passes that source object's position plus the vector
        /// to func_800485EC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012B0C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 0x20;
            c.V0 = 0x800F0000;
            c.A0 = c.V0 - 0x16D4;
            a.WriteU32(c.SP + 0x1C, c.RA);
            a.WriteU32(c.SP + 0x18, c.S0);
            c.V0 = a.ReadU8(c.A0 + 0xC);
            if (c.V0 == 0) {
            c.V0 = 0x1F800000;
            } else {
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V1 = a.ReadU32(c.V0 + 0x74);
            c.V0 = 0xD;
            // Each set flag stores a value in byte +0x20 of the +0x74 object and is then cleared,
            // so it acts once. When both flags are set, the second store wins and leaves 4 rather
            // than 0xD.
            a.WriteU8(c.V1 + 0x20, (byte)c.V0);
            a.WriteU8(c.A0 + 0xC, 0);
            }
            c.V0 = a.ReadU8(c.A0 + 0xD);
            if (c.V0 == 0) {
            c.V0 = 0x1F800000;
            } else {
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V1 = a.ReadU32(c.V0 + 0x74);
            c.V0 = 0x4;
            a.WriteU8(c.V1 + 0x20, (byte)c.V0);
            a.WriteU8(c.A0 + 0xD, 0);
            }
            c.A1 = c.SP + 0x10;
            c.A2 = c.A1;
            c.S0 = 0x800F0000;
            c.A0 = a.ReadU32(c.S0 - 0x24C0);
            // As signed values, the three halfwords are -20, -42 and -180 (0xFFEC, 0xFFD6,
            // 0xFF4C).
            c.V0 = 0xFFFFFFEC;
            a.WriteU16(c.SP + 0x10, (ushort)c.V0);
            c.V0 = 0xFFFFFFD6;
            a.WriteU16(c.SP + 0x12, (ushort)c.V0);
            c.V0 = 0xFFFFFF4C;
            a.WriteU16(c.SP + 0x14, (ushort)c.V0);
            // A1 and A2 both point at the vector, so func_800A4588 gets the same buffer as input
            // and output. The values read back below are whatever it left there.
            c.A0 += 0x10;
            c.RA = 0x80012BA0;
            MediEvil_game.func_800A4588(c, m);
            c.V0 = 0x1F800000;
            c.V1 = a.ReadU32(c.S0 - 0x24C0);
            c.A0 = a.ReadU32(c.V0 + 0xA4);
            // Copies 0x12 bytes (four words and a halfword) from +0x10..+0x21 of the source object
            // to the same offsets in the object at 0x1F8000A4.
            c.V0 = a.ReadU32(c.V1 + 0x10);
            a.WriteU32(c.A0 + 0x10, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x14);
            a.WriteU32(c.A0 + 0x14, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x18);
            a.WriteU32(c.A0 + 0x18, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x1C);
            a.WriteU32(c.A0 + 0x1C, c.V0);
            c.V0 = a.ReadU16(c.V1 + 0x20);
            a.WriteU16(c.A0 + 0x20, (ushort)c.V0);
            // Each vector halfword is sign-extended before it is added, so -20 added to a +0x24
            // word of 1000 gives 980 in A0. A3 = 1 is the fourth argument.
            c.V0 = (uint)(short)a.ReadU16(c.SP + 0x10);
            c.A0 = a.ReadU32(c.V1 + 0x24);
            c.A3 = (uint)(short)a.ReadU16(c.SP + 0x12);
            c.A1 = a.ReadU32(c.V1 + 0x28);
            c.A2 = a.ReadU32(c.V1 + 0x2C);
            c.A0 += c.V0;
            c.A1 += c.A3;
            c.V0 = (uint)(short)a.ReadU16(c.SP + 0x14);
            c.A3 = 0x1;
            c.A2 += c.V0;
            c.RA = 0x80012C14;
            MediEvil_game.func_800485EC(c, m);
            c.RA = a.ReadU32(c.SP + 0x1C);
            c.S0 = a.ReadU32(c.SP + 0x18);
            c.SP += 0x20;
        }


        /// <summary>
        /// Zeroes the two words at +4 and +8 of the array whose address is held at 0x800EE978, the
        /// slots that func_80012C4C manages. V1 counts down from 1 while V0 steps back by 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012C24(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 0x1688);
            c.V1 = 0x1;
            // With V0 = base + 4, the first pass writes base + 8 and the second writes base + 4.
            // The loop stops when V1 reaches -1, leaving V0 at base - 4.
            c.V0 += 0x4;
            do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            a.WriteU32(c.V0 + 0x4, 0);
            c.V1 -= 0x1;
            if ((int)c.V1 < 0) {
                break;
            }
            c.V0 -= 0x4;
            } while(true);
            c.V0 -= 0x4;
        }


        /// <summary>
        /// Visits each of the two slots at +4 and +8 of the array held at 0x800EE978. It fills an
        /// empty slot with an object from func_8002A3B4 when the word at 0x800EEE70 is zero and a
        /// func_800A43B8 result has its low six bits clear. It empties a filled slot whose object
        /// has bit 0x10 set in its +4 word.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012C4C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP -= 0x30;
            c.V0 = 0x800F0000;
            a.WriteU32(c.SP + 0x24, c.S3);
            // S3 = 0x800EEE64, S2 = 0x800142D4 and S0 = the array address stay in saved registers
            // across the calls, and S1 is the slot index, 0 then 1.
            c.S3 = c.V0 - 0x119C;
            c.V0 = 0x80010000;
            a.WriteU32(c.SP + 0x20, c.S2);
            c.S2 = c.V0 + 0x42D4;
            c.V0 = 0x800F0000;
            a.WriteU32(c.SP + 0x18, c.S0);
            c.S0 = a.ReadU32(c.V0 - 0x1688);
            a.WriteU32(c.SP + 0x1C, c.S1);
            c.S1 = 0;
            a.WriteU32(c.SP + 0x28, c.RA);
            do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S0 + 0x4);
            if (c.V0 == 0) {
                c.V0 = a.ReadU32(c.S3 + 0xC);
                if (c.V0 == 0) {
                    c.RA = 0x80012CA8;
                    MediEvil_game.func_800A43B8(c, m);
                    // The slot is filled only when the six low bits are all zero: 0x40 or 0x80
                    // passes, and 0x41 does not.
                    c.V0 &= 0x3F;
                    if (c.V0 == 0) {
                        c.RA = 0x80012CBC;
                        MediEvil_game.func_800A43B8(c, m);
                        c.V0 &= 0xFF;
                        // A0 packs the slot index above the low byte of a new result, so slot 1
                        // with 0x37 gives 0x137. The other arguments are A1 = -128, A2 = 0, A3 =
                        // 0x30, and 2 as the fifth argument at SP+0x10.
                        c.A0 = c.S1 << 8;
                        c.A0 = c.V0 | c.A0;
                        c.A1 = 0xFFFFFF80;
                        c.V0 = 0x2;
                        c.A2 = 0;
                        c.A3 = 0x30;
                        a.WriteU32(c.SP + 0x10, c.V0);
                        c.RA = 0x80012CE0;
                        MediEvil_game.func_8002A3B4(c, m);
                        c.V1 = 20;
                        // The returned object is stored in the slot and gets 20 in its +0x38 word.
                        a.WriteU32(c.S0 + 0x4, c.V0);
                        a.WriteU32(c.V0 + 0x38, c.V1);
                        c.RA = 0x80012CF0;
                        MediEvil_game.func_800A43B8(c, m);
                        c.A0 = 0x90;
                        c.A1 = 0x1;
                        // Only the low 7 bits of a third result are stored in byte 0x800142EE, so
                        // the value there is 0..0x7F.
                        c.V0 &= 0x7F;
                        a.WriteU8(c.S2 + 0x1A, (byte)c.V0);
                        c.RA = 0x80012D04;
                        MediEvil_game.func_80048548(c, m);
                    }
                }
            } else {
                // For a filled slot, bit 0x10 of its object's +4 word clears the slot; otherwise
                // the slot keeps its object.
                c.V0 = a.ReadU32(c.V0 + 0x4);
                c.V0 &= 0x10;
                if (c.V0 != 0) {
                    a.WriteU32(c.S0 + 0x4, 0);
                }
            }
            c.S0 += 0x4;
            c.S1 += 0x1;
            c.V0 = ((int)c.S1 < 0x2) ? 1u : 0u;
            } while(c.V0 != 0);
            c.RA = a.ReadU32(c.SP + 0x28);
            c.S3 = a.ReadU32(c.SP + 0x24);
            c.S2 = a.ReadU32(c.SP + 0x20);
            c.S1 = a.ReadU32(c.SP + 0x1C);
            c.S0 = a.ReadU32(c.SP + 0x18);
            c.SP += 0x30;
        }
    
        /// <summary>
        /// Touches no memory. V0 goes 0, then -1, across two loop passes and is decremented once
        /// more after the loop, so the method returns V0 = 0xFFFFFFFE (-2).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012D54(CpuContext c, IMemory m) {
            
            c.V0 = 0x1;
            c.V0 -= 0x1;
            do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            if ((int)c.V0 < 0) {
                break;
            }
            c.V0 -= 0x1;
            } while(true);
            c.V0 -= 0x1;
        }

        /// <summary>
        /// Calls func_80066E28 with A0 = 0x8B, A1 = A2 = A3 = 0, and a fifth stack argument of 0 at
        /// SP+0x10.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012D6C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP -= 0x20;
            c.A0 = 0x8B;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 0x18, c.RA);
            a.WriteU32(c.SP + 0x10, 0);
            c.RA = 0x80012D8C;
            MediEvil_game.func_80066E28(c, m);
            c.RA = a.ReadU32(c.SP + 0x18);
            c.SP += 0x20;
        }

        /// <summary>
        /// Fills a local block at SP+0x10 and takes a block from func_800A403C(0x6C, 0). It sets up
        /// that block with fixed values and a position from the object at 0x1F8000A4, then passes
        /// both blocks to func_800534A4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012D9C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            
            c.SP -= 0x28;
            c.A0 = 0x6C;
            c.A1 = 0;
            c.V0 = 0xE;
            // The local block holds bytes 0xE, 0, 0, 0 at +0..+3, the word 10 at +4, and bytes
            // 0x28, 0x28, 0x46 at +8..+0xA.
            a.WriteU8(c.SP + 0x10, (byte)c.V0);
            c.V0 = 0xA;
            a.WriteU32(c.SP + 0x14, c.V0);
            c.V0 = 0x28;
            a.WriteU8(c.SP + 0x18, (byte)c.V0);
            a.WriteU8(c.SP + 0x19, (byte)c.V0);
            c.V0 = 0x46;
            a.WriteU32(c.SP + 0x20, c.RA);
            a.WriteU8(c.SP + 0x11, 0);
            a.WriteU8(c.SP + 0x12, 0);
            a.WriteU8(c.SP + 0x13, 0);
            a.WriteU8(c.SP + 0x1A, (byte)c.V0);
            c.RA = 0x80012DE0;
            MediEvil_game.func_800A403C(c, m);
            c.A1 = c.V0;
            c.V0 = 0x8;
            c.V1 = 0x1000;
            a.WriteU16(c.A1, (ushort)c.V0);
            c.V0 = 0x1F800000;
            c.A0 = a.ReadU32(c.V0 + 0xA4);
            // A2 = block + 0x4C. The words at +0x4C..+0x58 become 0x1000, 0, 0x1000, 0, and the
            // halfword at +0x5C becomes 0x1000.
            c.A2 = c.A1 + 0x4C;
            a.WriteU32(c.A1 + 0x4C, c.V1);
            a.WriteU32(c.A2 + 0x4, 0);
            a.WriteU32(c.A2 + 0x8, c.V1);
            a.WriteU32(c.A2 + 0xC, 0);
            a.WriteU16(c.A2 + 0x10, (ushort)c.V1);
            c.V0 = a.ReadU32(c.A0 + 0x80);
            // The middle coordinate comes from the object pointed to at +0x80 only when that
            // pointer is non-zero and bit 0x20 of the +0x50 word is clear. Otherwise the object's
            // own +0x28 word is used.
            bool useTargetHeight = false;
            if (c.V0 != 0) {
                c.V0 = a.ReadU32(c.A0 + 0x50);
                c.V0 &= 0x20;
                useTargetHeight = c.V0 == 0;
            }
            if (useTargetHeight) {
                c.V0 = a.ReadU32(c.A0 + 0x24);
                a.WriteU32(c.A2 + 0x14, c.V0);
                c.V0 = a.ReadU32(c.A0 + 0x80);
                // This is a sign-extended halfword at +0x90 of the +0x80 object, so 0xFF00 becomes
                // 0xFFFFFF00, unlike the full word taken in the other branch.
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x90);
                a.WriteU32(c.A2 + 0x18, c.V0);
            } else {
                c.V0 = a.ReadU32(c.A0 + 0x24);
                a.WriteU32(c.A2 + 0x14, c.V0);
                c.V0 = a.ReadU32(c.A0 + 0x28);
                a.WriteU32(c.A2 + 0x18, c.V0);
            }
            // The last store at block + 0x68 ends exactly at the 0x6C bytes requested.
            c.V0 = a.ReadU32(c.A0 + 0x2C);
            a.WriteU32(c.A2 + 0x1C, c.V0);
            // A1 still holds the new block, so func_800534A4 receives the local block in A0 and
            // the new block in A1.
            c.A0 = c.SP + 0x10;
            c.RA = 0x80012E80;
            MediEvil_game.func_800534A4(c, m);
            c.RA = a.ReadU32(c.SP + 0x20);
            c.SP += 0x28;
        }


        /// <summary>
        /// Takes a source record in A0, gets a 12-byte header from func_800A403C, and stores the
        /// header at 0x800EE088. It then gets a record area of count * 120 bytes, where count is
        /// the signed halfword at A0+2, and fills two 0x28-byte sub-entries in each record from one
        /// 16-byte template.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012E90_pd(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP -= 0x20;
            a.WriteU32(c.SP + 0x14, c.S1);
            c.S1 = c.A0;
            c.A0 = 0xC;
            c.A1 = 0;
            a.WriteU32(c.SP + 0x18, c.RA);
            a.WriteU32(c.SP + 0x10, c.S0);
            c.RA = 0x80012EB0;
            MediEvil_game.func_800A403C(c, m);
            c.S0 = c.V0;
            c.V0 = 0x800F0000;
            a.WriteU32(c.V0 - 0x1F78, c.S0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
            c.A1 = 0;
            // (count << 4) - count is 15 * count, and << 3 makes 120 * count. For example, count 3
            // asks for 360 bytes, which is three records of 0x78 bytes.
            c.A0 = c.V0 << 4;
            c.A0 -= c.V0;
            c.A0 <<= 3;
            c.RA = 0x80012ED4;
            MediEvil_game.func_800A403C(c, m);
            // The header holds count at +0, 0 at +4 and the record area at +8. func_80012FC4 reads
            // +8 back through the same global.
            a.WriteU32(c.S0 + 0x8, c.V0);
            c.A2 = c.V0;
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
            a.WriteU32(c.S0 + 0x4, 0);
            a.WriteU32(c.S0, c.V0);
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 0x226C);
            c.S0 = a.ReadU32(c.S0);
            // The template is the word at +0xE00 of the object held at 0x800EDD94. A0 never
            // advances, so every sub-entry copies the same source bytes.
            c.A0 = a.ReadU32(c.V0 + 0xE00);
            // A count of zero or less skips the fill, but the record area is still requested with
            // size 120 * count.
            if ((int)c.S0 > 0) {
                c.A3 = 0x2E;
                c.T0 = 0x9;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Each record's halfword at +4 is zeroed. The inner loop starts at record +
                    // 0x4D, so the first sub-entry's stores land at +0x2B..+0x4D.
                    a.WriteU16(c.A2 + 0x4, (ushort)0);
                    c.A1 = 0x2;
                    c.V1 = c.A2 + 0x4D;
                    do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The constants 9 and 0x2E go to sub-entry offsets -0x22 and -0x1E. The rest
                    // copies the template halfwords at +6 and +0xA and the bytes at +4, +5, +8, +9
                    // and +0xC..+0xF.
                    a.WriteU8(c.V1 - 0x22, (byte)c.T0);
                    a.WriteU8(c.V1 - 0x1E, (byte)c.A3);
                    c.V0 = a.ReadU16(c.A0 + 0x6);
                    a.WriteU16(c.V1 - 0x17, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.A0 + 0xA);
                    // The +0xA halfword keeps only the bits in 0x19F and gains 0x40, so 0xFFFF
                    // becomes 0x1DF and 0 becomes 0x40.
                    c.V0 &= 0x19F;
                    c.V0 |= 0x40;
                    a.WriteU16(c.V1 - 0xF, (ushort)c.V0);
                    c.V0 = a.ReadU8(c.A0 + 0x4);
                    a.WriteU8(c.V1 - 0x19, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A0 + 0x5);
                    a.WriteU8(c.V1 - 0x18, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A0 + 0x8);
                    a.WriteU8(c.V1 - 0x11, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A0 + 0x9);
                    a.WriteU8(c.V1 - 0x10, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A0 + 0xC);
                    a.WriteU8(c.V1 - 0x9, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A0 + 0xD);
                    a.WriteU8(c.V1 - 0x8, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A0 + 0xE);
                    a.WriteU8(c.V1 - 0x1, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A0 + 0xF);
                    c.A1 -= 0x1;
                    a.WriteU8(c.V1 + 0x0, (byte)c.V0);
                    // A1 goes 2, 1, 0, so exactly two sub-entries, 0x28 bytes apart, are written
                    // per record.
                    if ((int)c.A1 <= 0) {
                        break;
                    }
                    c.V1 += 0x28;
                    } while(true);
                    c.V1 += 0x28;
                    // S0 counts the records down from count, and A2 steps 0x78 bytes to the next
                    // record.
                    c.S0 -= 0x1;
                    if ((int)c.S0 <= 0) {
                        break;
                    }
                    c.A2 += 0x78;
                } while(true);
                c.A2 += 0x78;
            }
            c.RA = a.ReadU32(c.SP + 0x18);
            c.S1 = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }
        
        /// <summary>
        /// Passes to func_800A42B4 first the record area at +8 and then the header stored at
        /// 0x800EE088 by func_80012E90_pd. S0 = 0x800EE07C, so S0 + 0xC is that global.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012FC4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP -= 0x18;
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = 0x800F0000;
            c.S0 -= 8068;
            a.WriteU32(c.SP + 0x14, c.RA);
            c.V0 = a.ReadU32(c.S0 + 0xC);
            c.A0 = a.ReadU32(c.V0 + 0x8);
            c.RA = 0x80012FEC;
            MediEvil_game.func_800A42B4(c, m);
            // The header is re-read from the global after the first call and is passed on only
            // after its +8 word has been used.
            c.A0 = a.ReadU32(c.S0 + 0xC);
            c.RA = 0x80012FF8;
            MediEvil_game.func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }
    }
}
