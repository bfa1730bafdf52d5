/*
 * Routines that act on a shared structure whose address is read from the word at 0x1F800000 + 0xA4
 * (called P below), with a CpuContext as the register file and PSMemory for loads and stores.
 * func_800181B8 and func_80018200 each take the object pointer stored at P+0x90 and pass its
 * fields to MediEvil_game routines. func_8001825C picks a handler from a table of addresses,
 * indexed by the signed byte at P+0x5C minus one. Its recognised cases run inline, and any other
 * address goes to the Dispatcher. func_800182B8, func_80018314 and func_80018390 repeat three of
 * those cases as separate entry points and tear down the 0x50-byte frame that func_8001825C
 * builds, so they rely on being entered while that frame is live.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled {
    public static partial class MediEvil_ac {
        /// <summary>
        /// Calls func_80056A18 only when the signed byte at P+0x5C is 3 or 5, with A0 set to the
        /// first word of the object at P+0x90. For any other value, including the negatives that
        /// bytes 0x80 and above become, it only restores RA and returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800181B8(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            // The 0x18-byte frame uses only the slot at SP+0x10, which keeps RA across the call so
            // the caller's return address is back in place afterwards.
            c.SP -= 0x18;
            c.V0 = 0x1F800000;
            c.V0 = memory.ReadU32(c.V0 + 0xA4);
            c.V1 = 3;
            memory.WriteU32(c.SP + 0x10, c.RA);
            // The byte is sign-extended through sbyte, so the comparison with 3 and 5 works on
            // values -128..127.
            c.A1 = (uint)(sbyte)memory.ReadU8(c.V0 + 0x5C);
            c.A0 = memory.ReadU32(c.V0 + 0x90);
            c.V0 = 0x5;
            if (c.A1 == c.V1 || c.A1 == c.V0) {
                c.A0 = memory.ReadU32(c.A0 + 0x0);
                // Each call sets RA to the address just past its call site before invoking the
                // callee, so the link register holds what the emulated CPU would see.
                c.RA = 0x800181F0;
                MediEvil_game.func_80056A18(c, m);
            }
            c.RA = memory.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }

        /// <summary>
        /// If the word at offset 8 of the object at P+0x90 is not 0xFFFFFFFF, passes it to
        /// func_8006820C with A1 = 1 and then overwrites it with 0xFFFFFFFF. Repeated calls
        /// therefore pass that word on only once, until something stores a new value there. Then,
        /// in every case, calls func_80057104 with the object's first word.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018200(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = memory.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x20;
            memory.WriteU32(c.SP + 0x18, c.RA);
            memory.WriteU32(c.SP + 0x14, c.S1);
            memory.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = memory.ReadU32(c.V0 + 0x90);
            c.A0 = memory.ReadU32(c.S0 + 0x8);
            // S1 holds the 0xFFFFFFFF marker. It is a saved register, so it survives the call and
            // the same value can be written back afterwards, and the caller's S0 and S1 were
            // spilled first so they come back at the end.
            c.S1 = 0xFFFFFFFF;
            if (c.A0 != c.S1) {
                c.A1 = 1;
                c.RA = 0x80018238;
                MediEvil_game.func_8006820C(c, m);
                memory.WriteU32(c.S0 + 0x8, c.S1);
            }
            // Runs whether or not the first call happened.
            c.A0 = memory.ReadU32(c.S0 + 0x0);
            c.RA = 0x80018248;
            MediEvil_game.func_80057104(c, m);
            c.RA = memory.ReadU32(c.SP + 0x18);
            c.S1 = memory.ReadU32(c.SP + 0x14);
            c.S0 = memory.ReadU32(c.SP + 0x10);
            c.SP += 0x20;
        }

        /// <summary>
        /// Switches on the byte at P+0x5C through a seven-entry address table at 0x80010118. Each
        /// recognised entry calls func_8005E37C with a case-specific A0, stores a halfword at
        /// P+0x62 and writes six fixed words into the structure whose address sits at 0x800EDC18.
        /// The 0x800183EC case runs a ten-pass loop first. Byte values outside 1..7 skip the table
        /// and only restore registers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001825C(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V1 = memory.ReadU32(c.V0 + 0xA4);
            // The 0x50-byte frame saves RA and S0-S3 at 0x38..0x48. The handler entry points below
            // restore from these same offsets, so this layout must stay in step with them.
            c.SP -= 0x50;
            memory.WriteU32(c.SP + 0x48, c.RA);
            memory.WriteU32(c.SP + 0x44, c.S3);
            memory.WriteU32(c.SP + 0x40, c.S2);
            memory.WriteU32(c.SP + 0x3C, c.S1);
            memory.WriteU32(c.SP + 0x38, c.S0);
            c.V0 = memory.ReadU8(c.V1 + 0x5C);
            // S3 keeps the object pointer from P+0x90 for the later check of its word at offset 4.
            c.S3 = memory.ReadU32(c.V1 + 0x90);
            // Subtracting one, then shifting left and arithmetically right by 24, sign-extends the
            // low byte of (value - 1). Byte 3 gives index 2, while byte 0 gives 0xFF, which
            // becomes -1, that is 0xFFFFFFFF unsigned.
            c.V0 -= 0x1;
            c.V0 <<= 24;
            c.A0 = (uint)((int)c.V0 >> 24);
            // One unsigned comparison against 7 accepts indices 0..6 and rejects negatives,
            // because negatives appear as large unsigned values.
            c.V0 = c.A0 < 0x7 ? 1u : 0;
            if (c.V0 == 0) {
                c.V0 = 0x80010000;
            } else {
                c.V0 = 0x80010000;
                c.V0 += 0x118;
                // The index is scaled by four because the entries are 32-bit addresses, so index 2
                // reads the word at 0x80010118 + 8 = 0x80010120.
                c.V1 = c.A0 << 2;
                c.V1 += c.V0;
                c.V0 = memory.ReadU32(c.V1 + 0x0);
                // The loaded address is matched against known handler addresses so those cases run
                // here directly. 0x800183EC and 0x800186BC share the final block, and 0x800183EC
                // does extra work first.
                uint target = c.V0;
                if (target == 0x800182B8) {
                    c.A0 = 0x48;
                    c.A1 = 1;
                    c.A2 = 0;
                    c.A3 = 0x7FFF;
                    c.RA = 0x800182CC;
                    MediEvil_game.func_8005E37C(c, m);
                    c.V0 = 0x1F800000;
                    c.V1 = memory.ReadU32(c.V0 + 0xA4);
                    // Writes 2 to the halfword at P+0x62; the 0x800183EC path writes 0x3C (60)
                    // there instead.
                    c.V0 = 0x2;
                    memory.WriteU16(c.V1 + 0x62, (ushort)c.V0);
                    c.V0 = 0x800F0000;
                    // 0x800F0000 - 0x23E8 is 0x800EDC18. The word there points to the structure
                    // that receives constants at offsets 0x38, 0x3C, 0x40, 0x64, 0x68 and, through
                    // the shared store after the branches, 0x6C.
                    c.V1 = memory.ReadU32(c.V0 - 0x23E8);
                    c.V0 = 0xBD630000;
                    memory.WriteU32(c.V1 + 0x38, c.V0);
                    c.V0 = 0xFEE40000;
                    memory.WriteU32(c.V1 + 0x3C, c.V0);
                    c.V0 = 0xE0BE0000;
                    memory.WriteU32(c.V1 + 0x40, c.V0);
                    c.V0 = 0xBAAA0000;
                    memory.WriteU32(c.V1 + 0x64, c.V0);
                    c.V0 = 0xA60000;
                    memory.WriteU32(c.V1 + 0x68, c.V0);
                    // The sixth value stays in V0 and is stored at V1+0x6C by the common write
                    // after the if-chain.
                    c.V0 = 0xDA800000;
                } else if (target == 0x80018314) {
                    c.V0 = 0x800F0000;
                    // 0x800F0000 - 0x24C4 is 0x800EDB3C. The signed halfword at offset 0xE0 of the
                    // structure it points to chooses A0: 0x46 when it is below 7 (negatives
                    // included), otherwise 0x45.
                    c.V0 = memory.ReadU32(c.V0 - 0x24C4);
                    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0xE0);
                    c.V0 = (int)c.V0 < 0x7 ? 1u : 0;
                    if (c.V0 != 0) {
                        c.A0 = 0x46;
                    } else {
                        c.A0 = 0x46;
                        c.A0 = 0x45;
                    }
                    c.A1 = 1;
                    c.A2 = 0;
                    c.A3 = 0x7FFF;
                    c.RA = 0x80018348;
                    MediEvil_game.func_8005E37C(c, m);
                    c.V0 = 0x1F800000;
                    c.V1 = memory.ReadU32(c.V0 + 0xA4);
                    c.V0 = 0x2;
                    memory.WriteU16(c.V1 + 0x62, (ushort)c.V0);
                    c.V0 = 0x800F0000;
                    c.V1 = memory.ReadU32(c.V0 - 0x23E8);
                    c.V0 = 0xBD630000;
                    memory.WriteU32(c.V1 + 0x38, c.V0);
                    c.V0 = 0xFEE40000;
                    memory.WriteU32(c.V1 + 0x3C, c.V0);
                    c.V0 = 0xE0BE0000;
                    memory.WriteU32(c.V1 + 0x40, c.V0);
                    c.V0 = 0xBAAA0000;
                    memory.WriteU32(c.V1 + 0x64, c.V0);
                    c.V0 = 0xA60000;
                    memory.WriteU32(c.V1 + 0x68, c.V0);
                    c.V0 = 0xDA800000;
                } else if (target == 0x80018390) {
                    // Same sequence as the first case, but with A0 = 0x47 and a different set of
                    // six constants.
                    c.A0 = 0x47;
                    c.A1 = 1;
                    c.A2 = 0;
                    c.A3 = 0x7FFF;
                    c.RA = 0x800183A4;
                    MediEvil_game.func_8005E37C(c, m);
                    c.V0 = 0x1F800000;
                    c.V1 = memory.ReadU32(c.V0 + 0xA4);
                    c.V0 = 0x2;
                    memory.WriteU16(c.V1 + 0x62, (ushort)c.V0);
                    c.V0 = 0x800F0000;
                    c.V1 = memory.ReadU32(c.V0 - 0x23E8);
                    c.V0 = 0xBDC00000;
                    memory.WriteU32(c.V1 + 0x38, c.V0);
                    c.V0 = 0xFEE40000;
                    memory.WriteU32(c.V1 + 0x3C, c.V0);
                    c.V0 = 0xE1B70000;
                    memory.WriteU32(c.V1 + 0x40, c.V0);
                    c.V0 = 0xBFFD0000;
                    memory.WriteU32(c.V1 + 0x64, c.V0);
                    c.V0 = 0xA90000;
                    memory.WriteU32(c.V1 + 0x68, c.V0);
                    c.V0 = 0xDB4A0000;
                } else if (target == 0x800183EC || target == 0x800186BC) {
                    if (target == 0x800183EC) {
                        // A2 holds the base address for reading P and is copied into S2 later, so
                        // it survives the calls made in the loop.
                        c.A2 = 0x1F800000;
                        // Seven times over, the pointer chain P -> +0x74 -> +0x4 -> +0x20 -> +0x14
                        // is walked afresh and bit 0 of one byte in the resulting array is
                        // cleared. This covers offsets 1 through 7 and leaves offset 0 alone.
                        c.V0 = memory.ReadU32(c.A2 + 0xA4);
                        c.V0 = memory.ReadU32(c.V0 + 0x74);
                        c.V0 = memory.ReadU32(c.V0 + 0x4);
                        c.V0 = memory.ReadU32(c.V0 + 0x20);
                        c.V1 = memory.ReadU32(c.V0 + 0x14);
                        c.V0 = memory.ReadU8(c.V1 + 0x1);
                        c.V0 = c.V0 & 0xFE;
                        memory.WriteU8(c.V1 + 0x1, (byte)c.V0);
                        c.V0 = memory.ReadU32(c.A2 + 0xA4);
                        c.V0 = memory.ReadU32(c.V0 + 0x74);
                        c.V0 = memory.ReadU32(c.V0 + 0x4);
                        c.V0 = memory.ReadU32(c.V0 + 0x20);
                        c.V1 = memory.ReadU32(c.V0 + 0x14);
                        c.V0 = memory.ReadU8(c.V1 + 0x2);
                        c.V0 = c.V0 & 0xFE;
                        memory.WriteU8(c.V1 + 0x2, (byte)c.V0);
                        c.V0 = memory.ReadU32(c.A2 + 0xA4);
                        c.V0 = memory.ReadU32(c.V0 + 0x74);
                        c.V0 = memory.ReadU32(c.V0 + 0x4);
                        c.V0 = memory.ReadU32(c.V0 + 0x20);
                        c.V1 = memory.ReadU32(c.V0 + 0x14);
                        c.V0 = memory.ReadU8(c.V1 + 0x3);
                        c.V0 = c.V0 & 0xFE;
                        memory.WriteU8(c.V1 + 0x3, (byte)c.V0);
                        c.V0 = memory.ReadU32(c.A2 + 0xA4);
                        c.V0 = memory.ReadU32(c.V0 + 0x74);
                        c.V0 = memory.ReadU32(c.V0 + 0x4);
                        c.V0 = memory.ReadU32(c.V0 + 0x20);
                        c.V1 = memory.ReadU32(c.V0 + 0x14);
                        c.V0 = memory.ReadU8(c.V1 + 0x4);
                        c.V0 = c.V0 & 0xFE;
                        memory.WriteU8(c.V1 + 0x4, (byte)c.V0);
                        c.V0 = memory.ReadU32(c.A2 + 0xA4);
                        c.V0 = memory.ReadU32(c.V0 + 0x74);
                        c.V0 = memory.ReadU32(c.V0 + 0x4);
                        c.V0 = memory.ReadU32(c.V0 + 0x20);
                        c.V1 = memory.ReadU32(c.V0 + 0x14);
                        c.V0 = memory.ReadU8(c.V1 + 0x5);
                        c.V0 = c.V0 & 0xFE;
                        memory.WriteU8(c.V1 + 0x5, (byte)c.V0);
                        c.V0 = memory.ReadU32(c.A2 + 0xA4);
                        c.V0 = memory.ReadU32(c.V0 + 0x74);
                        c.V0 = memory.ReadU32(c.V0 + 0x4);
                        c.V0 = memory.ReadU32(c.V0 + 0x20);
                        c.V1 = memory.ReadU32(c.V0 + 0x14);
                        c.V0 = memory.ReadU8(c.V1 + 0x6);
                        c.V0 = c.V0 & 0xFE;
                        memory.WriteU8(c.V1 + 0x6, (byte)c.V0);
                        c.V0 = memory.ReadU32(c.A2 + 0xA4);
                        c.V0 = memory.ReadU32(c.V0 + 0x74);
                        c.V0 = memory.ReadU32(c.V0 + 0x4);
                        c.V0 = memory.ReadU32(c.V0 + 0x20);
                        c.V1 = memory.ReadU32(c.V0 + 0x14);
                        // A0 points at the record built on the stack at SP+0x28 just below, and A1
                        // is set to P.
                        c.A0 = c.SP + 0x28;
                        c.V0 = memory.ReadU8(c.V1 + 0x7);
                        c.S0 = 0;
                        c.V0 = c.V0 & 0xFE;
                        memory.WriteU8(c.V1 + 0x7, (byte)c.V0);
                        c.A1 = memory.ReadU32(c.A2 + 0xA4);
                        c.S2 = c.A2;
                        c.V0 = memory.ReadU32(c.A1 + 0x54);
                        // Clears bit 4 (mask 0xFFFFFFEF) of the word at P+0x54 and keeps every
                        // other bit.
                        c.V1 = 0xFFFFFFEF;
                        c.V0 = c.V0 & c.V1;
                        memory.WriteU32(c.A1 + 0x54, c.V0);
                        c.V0 = 0x9;
                        // The stack record holds bytes 9, 0x0E, 0, 0 at 0x28..0x2B, the word
                        // 0xFFFFFFFF at 0x2C and 0xFF at each of 0x30..0x32. All of it is written
                        // before func_8002B980 is called.
                        memory.WriteU8(c.SP + 0x28, (byte)c.V0);
                        c.V0 = 0xE;
                        memory.WriteU8(c.SP + 0x29, (byte)c.V0);
                        c.V0 = 0xFFFFFFFF;
                        memory.WriteU32(c.SP + 0x2C, c.V0);
                        c.V0 = 0xFF;
                        memory.WriteU8(c.SP + 0x2A, (byte)0);
                        memory.WriteU8(c.SP + 0x2B, (byte)0);
                        memory.WriteU8(c.SP + 0x30, (byte)c.V0);
                        memory.WriteU8(c.SP + 0x31, (byte)c.V0);
                        memory.WriteU8(c.SP + 0x32, (byte)c.V0);
                        c.RA = 0x800185C4;
                        MediEvil_game.func_8002B980(c, m);
                        // The result of func_8002B980 is kept in S1. It is passed to func_80053CC0
                        // on each pass and to func_8002BA9C after the loop.
                        c.S1 = c.V0;
                        // S0 starts at 0, is incremented at the top, and the loop repeats while S0
                        // < 10, so the body runs exactly ten times. Interrupts are polled once per
                        // pass.
                        do {
                            Interrupts.Poll(c, m);
                            c.S0 += 0x1;
                            c.RA = 0x800185D0;
                            MediEvil_game.func_800A43B8(c, m);
                            // Keeping the low seven bits and subtracting 0x40 maps the result of
                            // func_800A43B8 to -64..63; a return of 0x95 gives 0x15 = 21, then
                            // -43. This becomes the first component at SP+0x18.
                            c.V0 = c.V0 & 0x7F;
                            c.V0 -= 0x40;
                            memory.WriteU32(c.SP + 0x18, c.V0);
                            c.RA = 0x800185E0;
                            MediEvil_game.func_800A43B8(c, m);
                            c.V1 = memory.ReadU32(c.S2 + 0xA4);
                            c.V1 = memory.ReadU32(c.V1 + 0x8);
                            // The divisor is the signed halfword at offset 0x58 of the structure
                            // pointed to by P+8. Division runs only when it is nonzero; otherwise
                            // HI keeps the value it already held.
                            c.V1 = (uint)(short)memory.ReadU16(c.V1 + 0x58);
                            if (c.V1 != 0) {
                                // The int.MinValue / -1 case is handled apart because C# throws
                                // OverflowException there; it yields quotient 0x80000000 and
                                // remainder 0.
                                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                                    c.LO = 0x80000000u;
                                    c.HI = 0;
                                } else {
                                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                                }
                            }
                            // Only the remainder is used, and it is negated. For example, 100 with
                            // divisor 30 leaves 10 and stores -10. C# remainders take the
                            // dividend's sign, so -7 with divisor 3 leaves -1 and stores 1.
                            c.V1 = c.HI;
                            c.V1 = 0 - c.V1;
                            memory.WriteU32(c.SP + 0x1C, c.V1);
                            c.RA = 0x80018610;
                            MediEvil_game.func_800A43B8(c, m);
                            c.A0 = c.S1;
                            c.V0 = c.V0 & 0x7F;
                            c.T0 = memory.ReadU32(c.S2 + 0xA4);
                            c.V1 = memory.ReadU32(c.SP + 0x18);
                            // The third component, at SP+0x20, again falls in -64..63.
                            c.V0 = c.V0 - 0x40;
                            memory.WriteU32(c.SP + 0x20, c.V0);
                            c.A2 = memory.ReadU32(c.T0 + 0x24);
                            c.A1 = c.SP + 0x18;
                            // The words at P+0x24, P+0x28 and P+0x2C are added to the three
                            // components in turn, making them offsets around that triple.
                            c.V1 = c.V1 + c.A2;
                            c.A2 = 0x800E0000;
                            memory.WriteU32(c.SP + 0x18, c.V1);
                            c.V1 = memory.ReadU32(c.SP + 0x1C);
                            c.A3 = memory.ReadU32(c.T0 + 0x28);
                            // A2 becomes 0x800E1030 and A3 becomes 0x800F0000 - 0x263C =
                            // 0x800ED9C4. A1 points at the three-word vector at SP+0x18, and the
                            // zero stored at SP+0x10 fills the stack slot for a fifth argument.
                            c.A2 = c.A2 + 0x1030;
                            c.V1 = c.V1 + c.A3;
                            c.A3 = 0x800F0000;
                            memory.WriteU32(c.SP + 0x1C, c.V1);
                            c.V1 = memory.ReadU32(c.T0 + 0x2C);
                            c.A3 = c.A3 - 0x263C;
                            c.V0 = c.V0 + c.V1;
                            memory.WriteU32(c.SP + 0x20, c.V0);
                            memory.WriteU32(c.SP + 0x10, 0);
                            c.RA = 0x8001866C;
                            MediEvil_game.func_80053CC0(c, m);
                            c.V0 = c.S0 < 0xA ? 1u : 0;
                        } while (c.V0 != 0);
                        // After the ten passes, S1 goes to func_8002BA9C.
                        c.A0 = c.S1;
                        c.RA = 0x80018680;
                        MediEvil_game.func_8002BA9C(c, m);
                        // When the word at offset 4 of the object saved in S3 is nonzero, it goes
                        // to func_80047F60, then func_80046D74 is called with 4 and 1, then
                        // func_80047F98. When the word is zero, all three calls are skipped.
                        c.A0 = memory.ReadU32(c.S3 + 0x4);
                        if (c.A0 == 0) {
                            c.V0 = 0x1F800000;
                        } else {
                            c.V0 = 0x1F800000;
                            c.RA = 0x80018698;
                            MediEvil_game.func_80047F60(c, m);
                            c.A0 = 0x4;
                            c.A1 = 0x1;
                            c.RA = 0x800186A4;
                            MediEvil_game.func_80046D74(c, m);
                            c.RA = 0x800186AC;
                            MediEvil_game.func_80047F98(c, m);
                            c.V0 = 0x1F800000;
                        }
                        c.V1 = memory.ReadU32(c.V0 + 0xA4);
                        // This path stores 0x3C at P+0x62 instead of the 2 used by the other
                        // cases.
                        c.V0 = 0x3C;
                        memory.WriteU16(c.V1 + 0x62, (ushort)c.V0);
                    }
                    // Both 0x800183EC and 0x800186BC reach these stores. 0x800186BC arrives
                    // directly, so for it nothing at P+0x62 changes.
                    c.V0 = 0x800F0000;
                    c.V1 = memory.ReadU32(c.V0 - 0x23E8);
                    c.V0 = 0xC0040000;
                    memory.WriteU32(c.V1 + 0x38, c.V0);
                    c.V0 = 0xFEE40000;
                    memory.WriteU32(c.V1 + 0x3C, c.V0);
                    c.V0 = 0xE2360000;
                    memory.WriteU32(c.V1 + 0x40, c.V0);
                    c.V0 = 0xB9EE0000;
                    memory.WriteU32(c.V1 + 0x64, c.V0);
                    c.V0 = 0x170000;
                    memory.WriteU32(c.V1 + 0x68, c.V0);
                    c.V0 = 0xDEE50000;
                } else {
                    // Any other table address is run through the Dispatcher, and the method
                    // returns at once without restoring RA, S0-S3 or SP itself. Entry points like
                    // those below do that from the same frame offsets.
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
                }
                // Shared final store for every inline case; V0 holds that case's sixth constant.
                memory.WriteU32(c.V1 + 0x6C, c.V0);
            }
            // Epilogue for the inline cases and for indices outside 0..6: reloads the saved
            // registers and frees the frame.
            c.RA = memory.ReadU32(c.SP + 0x48);
            c.S3 = memory.ReadU32(c.SP + 0x44);
            c.S2 = memory.ReadU32(c.SP + 0x40);
            c.S1 = memory.ReadU32(c.SP + 0x3C);
            c.S0 = memory.ReadU32(c.SP + 0x38);
            c.SP += 0x50;
        }

        /// <summary>
        /// Same work as the inline 0x800182B8 case: calls func_8005E37C with A0 = 0x48, A1 = 1, A2
        /// = 0, A3 = 0x7FFF, writes 2 to P+0x62 and writes six constants into the structure at
        /// 0x800EDC18. It allocates no frame, yet restores RA and S0-S3 from SP+0x38..0x48 and adds
        /// 0x50, so it is only correct when entered with func_8001825C's frame on the stack. The
        /// inline copy must change together with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800182B8(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.A0 = 0x48;
            c.A1 = 1;
            c.A2 = 0;
            c.A3 = 0x7FFF;
            c.RA = 0x800182CC;
            MediEvil_game.func_8005E37C(c, m);
            c.V0 = 0x1F800000;
            c.V1 = memory.ReadU32(c.V0 + 0xA4);
            c.V0 = 0x2;
            memory.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            c.V0 = 0x800F0000;
            c.V1 = memory.ReadU32(c.V0 - 0x23E8);
            c.V0 = 0xBD630000;
            memory.WriteU32(c.V1 + 0x38, c.V0);
            c.V0 = 0xFEE40000;
            memory.WriteU32(c.V1 + 0x3C, c.V0);
            c.V0 = 0xE0BE0000;
            memory.WriteU32(c.V1 + 0x40, c.V0);
            c.V0 = 0xBAAA0000;
            memory.WriteU32(c.V1 + 0x64, c.V0);
            c.V0 = 0xA60000;
            memory.WriteU32(c.V1 + 0x68, c.V0);
            c.V0 = 0xDA800000;
            memory.WriteU32(c.V1 + 0x6C, c.V0);
            // These loads undo func_8001825C's prologue and release its 0x50-byte frame.
            c.RA = memory.ReadU32(c.SP + 0x48);
            c.S3 = memory.ReadU32(c.SP + 0x44);
            c.S2 = memory.ReadU32(c.SP + 0x40);
            c.S1 = memory.ReadU32(c.SP + 0x3C);
            c.S0 = memory.ReadU32(c.SP + 0x38);
            c.SP += 0x50;
        }

        /// <summary>
        /// Same work as the inline 0x80018314 case. A0 is 0x46 or 0x45 depending on the signed
        /// halfword at offset 0xE0 of the structure pointed to by 0x800EDB3C, then the same tail as
        /// func_800182B8 follows. It also ends by tearing down func_8001825C's frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018314(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.V0 = 0x800F0000;
            c.V0 = memory.ReadU32(c.V0 - 0x24C4);
            c.V0 = (uint)(short)memory.ReadU16(c.V0 + 0xE0);
            // Signed compare, so a negative halfword also selects 0x46; 7 or more selects 0x45.
            c.V0 = (int)c.V0 < 0x7 ? 1u : 0;
            if (c.V0 != 0) {
                c.A0 = 0x46;
            } else {
                c.A0 = 0x46;
                c.A0 = 0x45;
            }
            c.A1 = 1;
            c.A2 = 0;
            c.A3 = 0x7FFF;
            c.RA = 0x80018348;
            MediEvil_game.func_8005E37C(c, m);
            c.V0 = 0x1F800000;
            c.V1 = memory.ReadU32(c.V0 + 0xA4);
            c.V0 = 0x2;
            memory.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            c.V0 = 0x800F0000;
            c.V1 = memory.ReadU32(c.V0 - 0x23E8);
            c.V0 = 0xBD630000;
            memory.WriteU32(c.V1 + 0x38, c.V0);
            c.V0 = 0xFEE40000;
            memory.WriteU32(c.V1 + 0x3C, c.V0);
            c.V0 = 0xE0BE0000;
            memory.WriteU32(c.V1 + 0x40, c.V0);
            c.V0 = 0xBAAA0000;
            memory.WriteU32(c.V1 + 0x64, c.V0);
            c.V0 = 0xA60000;
            memory.WriteU32(c.V1 + 0x68, c.V0);
            c.V0 = 0xDA800000;
            memory.WriteU32(c.V1 + 0x6C, c.V0);
            // Restores the registers func_8001825C saved and drops its frame.
            c.RA = memory.ReadU32(c.SP + 0x48);
            c.S3 = memory.ReadU32(c.SP + 0x44);
            c.S2 = memory.ReadU32(c.SP + 0x40);
            c.S1 = memory.ReadU32(c.SP + 0x3C);
            c.S0 = memory.ReadU32(c.SP + 0x38);
            c.SP += 0x50;
        }

        /// <summary>
        /// Same work as the inline 0x80018390 case: A0 = 0x47 and its own six constants, and
        /// otherwise the shape of func_800182B8, including the reliance on func_8001825C's live
        /// frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80018390(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.A0 = 0x47;
            c.A1 = 1;
            c.A2 = 0;
            c.A3 = 0x7FFF;
            c.RA = 0x800183A4;
            MediEvil_game.func_8005E37C(c, m);
            c.V0 = 0x1F800000;
            c.V1 = memory.ReadU32(c.V0 + 0xA4);
            c.V0 = 0x2;
            memory.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            c.V0 = 0x800F0000;
            c.V1 = memory.ReadU32(c.V0 - 0x23E8);
            c.V0 = 0xBDC00000;
            memory.WriteU32(c.V1 + 0x38, c.V0);
            c.V0 = 0xFEE40000;
            memory.WriteU32(c.V1 + 0x3C, c.V0);
            c.V0 = 0xE1B70000;
            memory.WriteU32(c.V1 + 0x40, c.V0);
            c.V0 = 0xBFFD0000;
            memory.WriteU32(c.V1 + 0x64, c.V0);
            c.V0 = 0xA90000;
            memory.WriteU32(c.V1 + 0x68, c.V0);
            c.V0 = 0xDB4A0000;
            memory.WriteU32(c.V1 + 0x6C, c.V0);
            // Restores the registers func_8001825C saved and drops its frame.
            c.RA = memory.ReadU32(c.SP + 0x48);
            c.S3 = memory.ReadU32(c.SP + 0x44);
            c.S2 = memory.ReadU32(c.SP + 0x40);
            c.S1 = memory.ReadU32(c.SP + 0x3C);
            c.S0 = memory.ReadU32(c.SP + 0x38);
            c.SP += 0x50;
        }
    }
}
