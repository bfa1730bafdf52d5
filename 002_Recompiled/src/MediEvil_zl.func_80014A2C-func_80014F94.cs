/*
 * Emulated MIPS routines that each work on one game object passed in A0, keeping every register in
 * CpuContext and every load and store in PSMemory. func_80014A2C updates the halfwords at +0x24
 * and +0x26 from the offset to a target object reached through a global pointer, then advances the
 * position words at +0x18..+0x20. It runs several checks that can set a hit flag, and fires on a
 * hit or when the countdown at +0x4C goes negative. Firing marks the object, fills a ring of
 * 32-byte records through func_80014D20 and calls two other routines. func_80014F94 makes two
 * calls over paired object fields, then one call with ten arguments.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_zl
    {
        /// <summary>
        /// Takes the object address in A0 and leaves no result in registers; its effects are writes
        /// to the object and the stack frame, and whatever the called routines do. The frame is
        /// 0x90 bytes, with the saved registers at +0x70..+0x88 and scratch records below them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014A2C(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            bool expired;

            // Saves RA and S0..S5 so the epilogue can hand them back unchanged; S5 is then reused
            // as the base for the global pointer, which is read twice below.
            c.SP = c.SP - 0x90;
            memory.WriteU32(c.SP + 0x84, c.S5);
            c.S5 = 0x800F0000;
            // A1 holds the global pointer at 0x800F0000-0x24C4. The word at its +0x530 is the
            // target object, whose words +0x24, +0x28 and +0x2C are read once per axis.
            c.A1 = memory.ReadU32(c.S5 - 0x24C4);
            memory.WriteU32(c.SP + 0x88, c.RA);
            memory.WriteU32(c.SP + 0x80, c.S4);
            memory.WriteU32(c.SP + 0x7C, c.S3);
            memory.WriteU32(c.SP + 0x78, c.S2);
            memory.WriteU32(c.SP + 0x74, c.S1);
            memory.WriteU32(c.SP + 0x70, c.S0);
            // Builds at SP+0x60..+0x68 the target's three words minus the object's position words
            // +0x18, +0x1C and +0x20, giving one 32-bit difference per axis.
            c.V0 = memory.ReadU32(c.A1 + 0x530);
            c.S1 = c.A0;
            c.A0 = memory.ReadU32(c.V0 + 0x24);
            c.V0 = memory.ReadU32(c.S1 + 0x18);
            c.A0 = c.A0 - c.V0;
            memory.WriteU32(c.SP + 0x60, c.A0);
            c.V0 = memory.ReadU32(c.A1 + 0x530);
            c.V1 = memory.ReadU32(c.S1 + 0x1C);
            c.V0 = memory.ReadU32(c.V0 + 0x28);
            c.V0 = c.V0 - c.V1;
            memory.WriteU32(c.SP + 0x64, c.V0);
            c.V0 = memory.ReadU32(c.A1 + 0x530);
            c.V1 = memory.ReadU32(c.V0 + 0x2C);
            c.V0 = memory.ReadU32(c.S1 + 0x20);
            c.V1 = c.V1 - c.V0;
            memory.WriteU32(c.SP + 0x68, c.V1);
            // S0 becomes halfword +0x8 times the first difference plus halfword +0x14 times the
            // third, keeping only the low 32 bits of each product from LO. Its sign picks the
            // branch after the next call; for example 4096 * -100 + 0 * x gives a negative S0.
            c.V0 = (uint)(short)memory.ReadU16(c.S1 + 0x8);
            c.LO = (uint)((long)(int)c.V0 * (long)(int)c.A0);
            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.A0) >> 32);
            c.A2 = c.LO;
            c.V0 = (uint)(short)memory.ReadU16(c.S1 + 0x14);
            c.S4 = 0;
            c.LO = (uint)((long)(int)c.V0 * (long)(int)c.V1);
            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V1) >> 32);
            c.S3 = c.SP + 0x60;
            c.S2 = c.S1 + 0x18;
            // Fills a record at SP+0x40 for func_8003B578. It holds zero halfwords at +0x40 and
            // +0x4C and 0x46 at +0x4E, plus pointers to the position, the target and the
            // difference vector at +0x44, +0x48 and +0x54. S2 and S3 keep two of those pointers
            // across the calls.
            c.A0 = c.SP + 0x40;
            memory.WriteU16(c.SP + 0x40, (ushort)0x0);
            c.V1 = memory.ReadU32(c.A1 + 0x530);
            c.V0 = 0x46;
            memory.WriteU16(c.SP + 0x4C, (ushort)0x0);
            memory.WriteU32(c.SP + 0x54, c.S3);
            memory.WriteU32(c.SP + 0x44, c.S2);
            memory.WriteU16(c.SP + 0x4E, (ushort)c.V0);
            memory.WriteU32(c.SP + 0x48, c.V1);
            c.T0 = c.LO;
            c.S0 = c.A2 + c.T0;
            c.RA = 0x80014AF8;
            MediEvil_game.func_8003B578(c, m);
            // When S0 is zero or negative, the signed halfword +0x58 of the record addressed by
            // target+0x8 is added to the middle difference before it is used. The global pointer
            // is read again because A1 may have changed in the call.
            if ((int)c.S0 > 0) {
                c.A0 = c.S2;
            } else {
                c.A0 = c.S2;
                c.V0 = memory.ReadU32(c.S5 - 0x24C4);
                c.V0 = memory.ReadU32(c.V0 + 0x530);
                c.V0 = memory.ReadU32(c.V0 + 0x8);
                c.V1 = (uint)(short)memory.ReadU16(c.V0 + 0x58);
                c.V0 = memory.ReadU32(c.SP + 0x64);
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.SP + 0x64, c.V0);
            }
            // func_8003B088 gets the position, the difference vector, the output pair at SP+0x58
            // and 1. Each output halfword then goes to func_8003BC2C with the matching current
            // halfword at +0x24 or +0x26 and 0x20, and its V0 result replaces that halfword.
            c.A1 = c.S3;
            c.A2 = c.SP + 0x58;
            c.A3 = 1;
            c.RA = 0x80014B3C;
            MediEvil_game.func_8003B088(c, m);
            c.A0 = (uint)(short)memory.ReadU16(c.S1 + 0x24);
            c.A1 = (uint)(short)memory.ReadU16(c.SP + 0x58);
            c.A2 = 0x20;
            c.RA = 0x80014B4C;
            MediEvil_game.func_8003BC2C(c, m);
            c.A0 = (uint)(short)memory.ReadU16(c.S1 + 0x26);
            memory.WriteU16(c.S1 + 0x24, (ushort)c.V0);
            c.A1 = (uint)(short)memory.ReadU16(c.SP + 0x5A);
            c.A2 = 0x20;
            c.RA = 0x80014B60;
            MediEvil_game.func_8003BC2C(c, m);
            c.A0 = c.S1 + 0x24;
            c.A1 = c.S1 + 4;
            memory.WriteU16(c.S1 + 0x26, (ushort)c.V0);
            c.RA = 0x80014B70;
            // Passes the updated pair at +0x24 and the block at object+4, whose halfwords +0x8,
            // +0xE and +0x14 are read right after as the step direction.
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = 1;
            c.A1 = c.S2;
            c.A2 = c.SP + 0x20;
            c.A3 = 0;
            c.V1 = (uint)(short)memory.ReadU16(c.S1 + 0x8);
            c.T0 = (uint)(short)memory.ReadU16(c.S1 + 0xE);
            // Each step is the halfword times 35, built as ((v<<3)+v)<<2 minus v, then shifted
            // right by 11 with the sign kept. A halfword of 4096 gives 143360>>11 = 70, and -4096
            // gives -70. The three steps are added in place to the position words +0x18, +0x1C and
            // +0x20.
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V1 = memory.ReadU32(c.S1 + 0x18);
            c.V0 = (uint)((int)c.V0 >> 11);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.T0 << 3;
            c.V0 = c.V0 + c.T0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.T0;
            c.V0 = (uint)((int)c.V0 >> 11);
            memory.WriteU32(c.S1 + 0x18, c.V1);
            c.V1 = memory.ReadU32(c.S1 + 0x1C);
            c.T0 = (uint)(short)memory.ReadU16(c.S1 + 0x14);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.T0 << 3;
            c.V0 = c.V0 + c.T0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.T0;
            memory.WriteU32(c.S1 + 0x1C, c.V1);
            c.V1 = memory.ReadU32(c.S1 + 0x20);
            c.V0 = (uint)((int)c.V0 >> 11);
            c.V1 = c.V1 + c.V0;
            memory.WriteU32(c.S1 + 0x20, c.V1);
            c.RA = 0x80014BF0;
            // func_80039AAC is called with 1, the position and SP+0x20 as an out slot; a zero V0
            // skips the check on the address it returns.
            MediEvil_game.func_80039AAC(c, m);
            if (c.V0 == 0) {
                c.V0 = 0x1F800000;
            } else {
                // A returned address that differs from the word at scratchpad 0x1F8000A4 and whose
                // byte +0x34 has bit 0x20 set is passed to func_800483F8. That call also gets the
                // word at 0x80020000-0x3450, two zero register arguments and a zero fifth argument
                // on the stack, and S4 becomes 1.
                c.V0 = 0x1F800000;
                c.V0 = memory.ReadU32(c.V0 + 0xA4);
                c.V1 = memory.ReadU32(c.SP + 0x20);
                if (c.V0 != c.V1) {
                    c.A0 = c.SP + 0x18;
                    c.V0 = memory.ReadU8(c.V1 + 0x34);
                    c.V0 = c.V0 & 0x20;
                    c.A2 = 0;
                    if (c.V0 != 0) {
                        c.A3 = c.A2;
                        memory.WriteU32(c.SP + 0x10, 0);
                        c.A0 = c.V1;
                        c.V0 = 0x80020000;
                        c.A1 = memory.ReadU32(c.V0 - 0x3450);
                        c.S4 = 1;
                        c.RA = 0x80014C3C;
                        MediEvil_game.func_800483F8(c, m);
                    }
                }
            }
            // Copies the low halves of the three position words into halfwords at SP+0x18, reusing
            // that space, and passes them to func_800344A0 with 0, 0xC000 and 0x400. Only a V0 of
            // exactly 1 sets S4.
            c.A0 = c.SP + 0x18;
            c.V0 = memory.ReadU16(c.S1 + 0x18);
            c.A1 = 0;
            memory.WriteU16(c.SP + 0x18, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.S1 + 0x1C);
            c.A2 = 0xC000;
            memory.WriteU16(c.SP + 0x1A, (ushort)c.V0);
            c.V0 = memory.ReadU16(c.S1 + 0x20);
            c.A3 = 0x400;
            memory.WriteU16(c.SP + 0x1C, (ushort)c.V0);
            c.RA = 0x80014C68;
            MediEvil_game.func_800344A0(c, m);
            c.V1 = 1;
            if (c.V0 != c.V1) {
                c.V0 = 0x1F800000;
            } else {
                c.V0 = 0x1F800000;
                c.S4 = c.V1;
            }
            // func_800361B4 gets the word at scratchpad 0x1F8000A4 and two zeros. If it returns a
            // nonzero address, a signed halfword at +0x10 there that is below the position word
            // +0x1C also sets S4.
            c.A0 = memory.ReadU32(c.V0 + 0xA4);
            c.A1 = 0;
            c.A2 = c.A1;
            c.RA = 0x80014C88;
            MediEvil_game.func_800361B4(c, m);
            if (c.V0 != 0) {
                c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0x10);
                c.V1 = memory.ReadU32(c.S1 + 0x1C);
                c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0U;
                if (c.V0 != 0) {
                    c.S4 = 1;
                }
            }
            // Counts the word at +0x4C down by one and stores it in every case. The object fires
            // when the new value is negative, or when any check above set S4 to 1. A count of 0
            // fires now, while a count of 1 leaves 0 and waits.
            c.V0 = memory.ReadU32(c.S1 + 0x4C);
            c.V0 = c.V0 - 1;
            expired = (int)c.V0 < 0;
            memory.WriteU32(c.S1 + 0x4C, c.V0);
            if (!expired) {
                c.V0 = 1;
            }
            if (expired || c.S4 == c.V0) {
                // Firing writes 1 to the object's first word and clears halfword +0x8 of the
                // record whose address is at +0x74. It then calls func_8004E820 with
                // 0x80020000-0x7CC, fills the ring through func_80014D20 and calls func_80048548
                // with 0x8A and 1.
                c.A0 = 0x80020000;
                c.A0 = c.A0 - 0x7CC;
                c.V1 = memory.ReadU32(c.S1 + 0x74);
                c.V0 = 1;
                memory.WriteU32(c.S1, c.V0);
                memory.WriteU16(c.V1 + 0x8, (ushort)0);
                c.RA = 0x80014CE8;
                MediEvil_game.func_8004E820(c, m);
                c.A0 = c.S1;
                c.RA = 0x80014CF0;
                func_80014D20(c, m);
                c.A0 = 0x8A;
                c.A1 = 1;
                c.RA = 0x80014CFC;
                MediEvil_game.func_80048548(c, m);
            }
            // Restores the saved registers and releases the 0x90-byte frame.
            c.RA = memory.ReadU32(c.SP + 0x88);
            c.S5 = memory.ReadU32(c.SP + 0x84);
            c.S4 = memory.ReadU32(c.SP + 0x80);
            c.S3 = memory.ReadU32(c.SP + 0x7C);
            c.S2 = memory.ReadU32(c.SP + 0x78);
            c.S1 = memory.ReadU32(c.SP + 0x74);
            c.S0 = memory.ReadU32(c.SP + 0x70);
            c.SP = c.SP + 0x90;
        }

        /// <summary>
        /// Takes the object in A0 and runs exactly 32 passes. Each pass looks at the slot chosen by
        /// the halfword at object+0x88, in the array whose address is at object+0x80. Slots are 32
        /// bytes each, so index 3 lands at base+96.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014D20(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            // Saves RA and S0..S7. S3 then points at object+4, S4 at object+0x7C and S7 at
            // object+0x90, and S6 counts the passes.
            c.SP = c.SP - 0x38;
            memory.WriteU32(c.SP + 0x24, c.S5);
            c.S5 = c.A0;
            memory.WriteU32(c.SP + 0x20, c.S4);
            c.S4 = c.S5 + 0x7C;
            memory.WriteU32(c.SP + 0x2C, c.S7);
            c.S7 = c.S5 + 0x90;
            memory.WriteU32(c.SP + 0x1C, c.S3);
            c.S3 = c.S5 + 4;
            memory.WriteU32(c.SP + 0x28, c.S6);
            c.S6 = 0x20;
            memory.WriteU32(c.SP + 0x30, c.RA);
            memory.WriteU32(c.SP + 0x18, c.S2);
            memory.WriteU32(c.SP + 0x14, c.S1);
            memory.WriteU32(c.SP + 0x10, c.S0);
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = (uint)(short)memory.ReadU16(c.S4 + 0xC);
                c.V1 = memory.ReadU32(c.S4 + 0x4);
                c.V0 = c.V0 << 5;
                c.S2 = c.V1 + c.V0;
                c.V0 = (uint)(short)memory.ReadU16(c.S2 + 0x18);
                // Only a slot whose halfword +0x18 is zero is filled, and that halfword becomes
                // one more than the byte at object+0x91. A busy slot leaves the index unchanged,
                // so the remaining passes look at the same slot and write nothing.
                if (c.V0 == 0) {
                    c.V0 = memory.ReadU8(c.S7 + 0x1);
                    c.V0 = c.V0 + 1;
                    memory.WriteU16(c.S2 + 0x18, (ushort)c.V0);
                    c.RA = 0x80014D90;
                    // Three values from func_800A43B8 give S0 and S1 in -15..16 from their low
                    // five bits, and V0 in 0..15 from its low four bits. S0 and S1 are then
                    // narrowed to 16 bits with the sign kept.
                    MediEvil_game.func_800A43B8(c, m);
                    c.S0 = c.V0 & 0x1F;
                    c.S0 = c.S0 - 0xF;
                    c.RA = 0x80014D9C;
                    MediEvil_game.func_800A43B8(c, m);
                    c.S1 = c.V0 & 0x1F;
                    c.S1 = c.S1 - 0xF;
                    c.RA = 0x80014DA8;
                    MediEvil_game.func_800A43B8(c, m);
                    // Each of the bytes +0x10, +0x11 and +0x12 is built from negated halfwords of
                    // the block at object+4. Two of them are multiplied by S0 and S1 and their sum
                    // is shifted right by 12; a third is multiplied by V0 and shifted right by 9,
                    // and only the low byte of the total is kept. For example halfwords 4096, 0, 0
                    // with S0 = 2 give -8192>>12 = -2, stored as 0xFE.
                    c.S0 = c.S0 << 16;
                    c.V1 = (uint)(short)memory.ReadU16(c.S3);
                    c.S0 = (uint)((int)c.S0 >> 16);
                    c.V1 = 0 - c.V1;
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.S0);
                    c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.S0) >> 32);
                    c.S1 = c.S1 << 16;
                    c.V1 = (uint)(short)memory.ReadU16(c.S3 + 0x2);
                    c.A1 = c.LO;
                    c.S1 = (uint)((int)c.S1 >> 16);
                    c.V1 = 0 - c.V1;
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.S1);
                    c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.S1) >> 32);
                    c.V1 = (uint)(short)memory.ReadU16(c.S3 + 0x4);
                    c.A0 = c.LO;
                    c.V0 = c.V0 & 0xF;
                    c.V1 = 0 - c.V1;
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
                    c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
                    c.V1 = c.A1 + c.A0;
                    c.V1 = (uint)((int)c.V1 >> 12);
                    c.A3 = c.LO;
                    c.A0 = (uint)((int)c.A3 >> 9);
                    c.V1 = c.V1 + c.A0;
                    memory.WriteU8(c.S2 + 0x10, (byte)c.V1);
                    c.V1 = (uint)(short)memory.ReadU16(c.S3 + 0x6);
                    c.V1 = 0 - c.V1;
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.S0);
                    c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.S0) >> 32);
                    c.V1 = (uint)(short)memory.ReadU16(c.S3 + 0x8);
                    c.A1 = c.LO;
                    c.V1 = 0 - c.V1;
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.S1);
                    c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.S1) >> 32);
                    c.V1 = (uint)(short)memory.ReadU16(c.S3 + 0x10);
                    c.A0 = c.LO;
                    c.V1 = 0 - c.V1;
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
                    c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
                    c.V1 = c.A1 + c.A0;
                    c.V1 = (uint)((int)c.V1 >> 12);
                    c.A3 = c.LO;
                    c.A0 = (uint)((int)c.A3 >> 9);
                    c.V1 = c.V1 + c.A0;
                    memory.WriteU8(c.S2 + 0x11, (byte)c.V1);
                    c.V1 = (uint)(short)memory.ReadU16(c.S3 + 0xC);
                    c.V1 = 0 - c.V1;
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.S0);
                    c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.S0) >> 32);
                    c.V1 = (uint)(short)memory.ReadU16(c.S3 + 0xE);
                    c.A1 = c.LO;
                    c.V1 = 0 - c.V1;
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.S1);
                    c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.S1) >> 32);
                    c.V1 = (uint)(short)memory.ReadU16(c.S3 + 0x10);
                    c.A0 = c.LO;
                    c.V1 = 0 - c.V1;
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
                    c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
                    memory.WriteU32(c.S2 + 0x1C, 0);
                    c.V0 = c.A1 + c.A0;
                    c.V0 = (uint)((int)c.V0 >> 12);
                    c.V1 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 9);
                    c.V0 = c.V0 + c.V1;
                    memory.WriteU8(c.S2 + 0x12, (byte)c.V0);
                    // Copies the low halves of position words object+0x18, +0x1C and +0x20 into
                    // slot +0, +2 and +4. It repeats them at +8, +0xA and +0xC by moving the first
                    // two as one word, and sets +0x1A to 0xFFFF.
                    c.V0 = memory.ReadU16(c.S3 + 0x14);
                    memory.WriteU16(c.S2, (ushort)c.V0);
                    c.V0 = memory.ReadU16(c.S3 + 0x18);
                    memory.WriteU16(c.S2 + 0x2, (ushort)c.V0);
                    c.V0 = memory.ReadU16(c.S3 + 0x1C);
                    c.V1 = memory.ReadU32(c.S2);
                    memory.WriteU16(c.S2 + 0x4, (ushort)c.V0);
                    c.A0 = c.V0;
                    c.V0 = 0xFFFFFFFF;
                    memory.WriteU16(c.S2 + 0x1A, (ushort)c.V0);
                    memory.WriteU32(c.S2 + 0x8, c.V1);
                    memory.WriteU16(c.S2 + 0xC, (ushort)c.A0);
                    // Bytes +0x14..+0x16 are bytes +0x1C..+0x1E of the record whose address is at
                    // object+0x78, each doubled and cut to eight bits, so 0x90 becomes 0x20. Byte
                    // +0x17 copies object+0xA3.
                    c.V0 = memory.ReadU32(c.S5 + 0x78);
                    c.V0 = memory.ReadU8(c.V0 + 0x1C);
                    c.V0 = c.V0 << 1;
                    memory.WriteU8(c.S2 + 0x14, (byte)c.V0);
                    c.V0 = memory.ReadU32(c.S5 + 0x78);
                    c.V0 = memory.ReadU8(c.V0 + 0x1D);
                    c.V0 = c.V0 << 1;
                    memory.WriteU8(c.S2 + 0x15, (byte)c.V0);
                    c.V0 = memory.ReadU32(c.S5 + 0x78);
                    c.V0 = memory.ReadU8(c.V0 + 0x1E);
                    c.V0 = c.V0 << 1;
                    memory.WriteU8(c.S2 + 0x16, (byte)c.V0);
                    c.V0 = memory.ReadU8(c.S4 + 0x27);
                    memory.WriteU8(c.S2 + 0x17, (byte)c.V0);
                    // Advances the ring index and wraps it to 0 once it reaches the count in byte
                    // object+0x90. With a count of 8, index 7 becomes 8 and is reset to 0.
                    c.V0 = memory.ReadU16(c.S4 + 0xC);
                    c.V0 = c.V0 + 1;
                    memory.WriteU16(c.S4 + 0xC, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V1 = memory.ReadU8(c.S7);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0U;
                    if (c.V0 == 0) {
                        memory.WriteU16(c.S4 + 0xC, (ushort)0);
                    }
                }
                // S6 starts at 32 and the loop ends when it reaches 0, so the body runs 32 times
                // whether or not slots were free.
                c.S6 = c.S6 - 1;
            } while ((int)c.S6 > 0);
            // Restores RA and S0..S7 and releases the 0x38-byte frame.
            c.RA = memory.ReadU32(c.SP + 0x30);
            c.S7 = memory.ReadU32(c.SP + 0x2C);
            c.S6 = memory.ReadU32(c.SP + 0x28);
            c.S5 = memory.ReadU32(c.SP + 0x24);
            c.S4 = memory.ReadU32(c.SP + 0x20);
            c.S3 = memory.ReadU32(c.SP + 0x1C);
            c.S2 = memory.ReadU32(c.SP + 0x18);
            c.S1 = memory.ReadU32(c.SP + 0x14);
            c.S0 = memory.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x38;
        }

        /// <summary>
        /// Takes the object in A0 and calls func_8008D480 twice with the fixed address
        /// 0x80020000-0x340C and two object fields. It then calls func_8003C344 once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014F94(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;

            // Saves RA and S0..S4. S0 and S1 start as byte offsets into the object, and S2 counts
            // the passes.
            c.SP = c.SP - 0x40;
            memory.WriteU32(c.SP + 0x34, c.S3);
            c.S3 = c.A0;
            memory.WriteU32(c.SP + 0x30, c.S2);
            c.S2 = 0;
            memory.WriteU32(c.SP + 0x38, c.S4);
            c.S4 = 0x80020000;
            memory.WriteU32(c.SP + 0x2C, c.S1);
            c.S1 = 0x60;
            memory.WriteU32(c.SP + 0x28, c.S0);
            c.S0 = 0xA0;
            memory.WriteU32(c.SP + 0x3C, c.RA);

            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Pass one hands over object+0xA0 and object+0x60, and pass two object+0xDC and
                // object+0x80. S1 steps by 0x20 and S0 by 0x3C between passes, and the loop stops
                // once S2 reaches 2.
                c.A0 = c.S4 - 0x340C;
                c.A1 = c.S3 + c.S0;
                c.A2 = c.S3 + c.S1;
                c.RA = 0x80014FD4;
                MediEvil_game.func_8008D480(c, m);
                c.S1 = c.S1 + 0x20;
                c.S2 = c.S2 + 1;
                c.V0 = (int)c.S2 < 2 ? 1U : 0U;
                if (c.V0 == 0) {
                    break;
                }
                c.S0 = c.S0 + 0x3C;
            } while (true);
            c.S0 = c.S0 + 0x3C;
            // A0..A3 carry 0x10, 0x20, 0 and 0. The stack slots SP+0x10..+0x24, which MIPS callers
            // reserve for arguments past the fourth, carry 0x003D0900, 0x200, 0x200, 0x1E, 1 and
            // the address object+0x11C.
            c.V0 = 0x003D0000;
            c.V0 = c.V0 | 0x900;
            c.A0 = 0x10;
            c.A1 = 0x20;
            c.A2 = 0;
            memory.WriteU32(c.SP + 0x10, c.V0);
            c.V0 = 0x200;
            memory.WriteU32(c.SP + 0x14, c.V0);
            memory.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = 0x1E;
            memory.WriteU32(c.SP + 0x1C, c.V0);
            c.V0 = 1;
            memory.WriteU32(c.SP + 0x20, c.V0);
            c.V0 = c.S3 + 0x11C;
            c.A3 = c.A2;
            memory.WriteU32(c.SP + 0x24, c.V0);
            c.RA = 0x8001502C;
            MediEvil_game.func_8003C344(c, m);
            // Restores RA and S0..S4 and releases the 0x40-byte frame.
            c.RA = memory.ReadU32(c.SP + 0x3C);
            c.S4 = memory.ReadU32(c.SP + 0x38);
            c.S3 = memory.ReadU32(c.SP + 0x34);
            c.S2 = memory.ReadU32(c.SP + 0x30);
            c.S1 = memory.ReadU32(c.SP + 0x2C);
            c.S0 = memory.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x40;
        }
    }
}
