/*
 * Runs one of six steps on a record reached through the pointer word at 0x1F8000A4, and separately
 * ramps per-slot counters in that record's sub-record. func_80017B10 saves ten registers in a
 * 0x40-byte frame and loads the sub-record pointer at record+0x90 into S2. It turns the byte at
 * record+0x5C into an index into the address table at 0x80010130, then runs the code for the
 * address it reads there. Six addresses are handled inline. Each also exists as a standalone
 * method that does the same work and then pops that same frame, so those methods may only be
 * entered with the frame and S2 already in place. func_80017EA4 is independent: it steps four
 * 40-byte slots of the sub-record through a rising or falling counter and writes the result into
 * four linked halfwords per slot.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    using static Recompiled.MediEvil_game;

    public static partial class MediEvil_ee {
        /// <summary>
        /// Picks and runs one step for the current record: prologue, index from byte +0x5C, table
        /// lookup, inline case or dispatcher, then a shared epilogue. Cases that finish normally
        /// reach the epilogue at the end; the default case returns early and leaves the frame
        /// pushed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017B10(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // The word at 0x1F8000A4 is the record pointer. Each case reloads it instead of
            // reusing V1, because calls overwrite V1.
            c.V0 = 0x1F800000;
            c.V1 = a.ReadU32(c.V0 + 0xA4);
            // Frame layout: RA at +60 down to S0 at +24, with SP+16 holding a fifth call argument.
            // The standalone case methods below read these exact offsets, so moving any slot here
            // needs the same change there.
            c.SP = c.SP - 0x40;
            a.WriteU32(c.SP + 60, c.RA);
            a.WriteU32(c.SP + 56, c.FP);
            a.WriteU32(c.SP + 52, c.S7);
            a.WriteU32(c.SP + 48, c.S6);
            a.WriteU32(c.SP + 44, c.S5);
            a.WriteU32(c.SP + 40, c.S4);
            a.WriteU32(c.SP + 36, c.S3);
            a.WriteU32(c.SP + 32, c.S2);
            a.WriteU32(c.SP + 28, c.S1);
            a.WriteU32(c.SP + 24, c.S0);
            c.V0 = a.ReadU8(c.V1 + 0x5C);
            // S2 holds the sub-record pointer used by the BA8 and C48 cases. It is a callee-saved
            // register, so it keeps its value across the calls inside those cases.
            c.S2 = a.ReadU32(c.V1 + 0x90);
            // The index is the sign-extended value of (byte - 1). Byte 1 gives 0 and byte 6 gives
            // 5. Byte 0 gives -1, which as unsigned is 0xFFFFFFFF and fails the < 6 test, as does
            // any byte above 6; such bytes skip every case and go straight to the epilogue.
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 << 24;
            c.A0 = (uint)((int)c.V0 >> 24);
            // One unsigned compare rejects both negative and too-large indices.
            c.V0 = (c.A0 < 6) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0x80010000;
            } else {
                c.V0 = 0x80010000;
                c.V0 = c.V0 + 0x130;
                // Example: byte 3 gives index 2, so the entry at 0x80010130 + 8 = 0x80010138 is
                // read, and the word there is the address to run.
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                // The value read is a code address, matched against the six handled addresses. The
                // table contents decide which byte value leads to which case.
                switch (c.V0) {
                    case 0x80017B80:
                        c.V0 = 0x1F800000;
                        c.V0 = a.ReadU32(c.V0 + 0xA4);
                        // Clears the halfword at record+0x62; the E4C case sets the same halfword
                        // to 0x168 instead.
                        a.WriteU16(c.V0 + 0x62, (ushort)(0));
                        break;
                    case 0x80017B90:
                        c.A0 = 0x80020000;
                        // A0 = 0x80020000 - 0x511C = 0x8001AEE4, passed with A1 = 0 to
                        // func_80064148.
                        c.A0 = c.A0 - 0x511C;
                        c.A1 = 0;
                        c.RA = 0x80017BA0;
                        func_80064148(c, m);
                        break;
                    case 0x80017BA8:
                        c.V0 = 0x1F800000;
                        c.V1 = a.ReadU32(c.V0 + 0xA4);
                        // Sets bit 0x200 in two flag words before func_80017434 runs: word +0x28
                        // of the object whose pointer is at record+0xC, and record+0x48.
                        c.A0 = a.ReadU32(c.V1 + 0xC);
                        c.V0 = a.ReadU32(c.A0 + 0x28);
                        c.V0 = c.V0 | 0x200;
                        a.WriteU32(c.A0 + 0x28, c.V0);
                        c.V0 = a.ReadU32(c.V1 + 0x48);
                        c.V0 = c.V0 | 0x200;
                        a.WriteU32(c.V1 + 0x48, c.V0);
                        c.RA = 0x80017BE0;
                        func_80017434(c, m);
                        c.V0 = a.ReadU32(c.S2 + 0x34);
                        // A value of -1 in S2+0x34 marks that nothing is stored. When a value is
                        // present it is passed to func_800683F4 once and then replaced with -1, so
                        // running this case again makes no second call.
                        c.S0 = 0xFFFFFFFF;
                        if (c.V0 == c.S0) {
                            c.A1 = 1;
                        } else {
                            c.A1 = 1;
                            c.A2 = 0x7F;
                            c.V0 = 0x1E;
                            // The fifth argument (0x1E) goes on the stack at SP+16, where the MIPS
                            // calling convention used throughout places arguments beyond A0–A3.
                            a.WriteU32(c.SP + 16, c.V0);
                            c.A0 = a.ReadU32(c.S2 + 0x34);
                            c.A3 = 0;
                            c.RA = 0x80017C08;
                            func_800683F4(c, m);
                            a.WriteU32(c.S2 + 0x34, c.S0);
                        }
                        c.A0 = 0xB1;
                        c.A1 = 0;
                        c.A2 = c.A1;
                        c.A3 = c.A1;
                        // func_80066E28 gets A0 = 0xB1, with A1–A3 and the stack argument all 0.
                        a.WriteU32(c.SP + 16, 0);
                        c.RA = 0x80017C24;
                        func_80066E28(c, m);
                        c.A0 = 0xC00;
                        c.A1 = c.A0;
                        c.A2 = 0;
                        c.A3 = 0xFFF;
                        c.V0 = 0x1E;
                        a.WriteU32(c.SP + 16, c.V0);
                        c.RA = 0x80017C40;
                        // func_8007A25C gets A0 = A1 = 0xC00, A2 = 0, A3 = 0xFFF and a fifth
                        // argument of 0x1E. The E60 case calls func_8007A0F0 with the same four
                        // register arguments.
                        func_8007A25C(c, m);
                        break;
                    case 0x80017C48:
                        c.A0 = 0x21D;
                        c.RA = 0x80017C50;
                        // The result of func_800A8648(0x21D) feeds func_800A8DC0 with A1 = S2+0x10
                        // and A2 = 0x80. That second result is stored at S2+0x8 and is also A0 for
                        // func_8009F530.
                        func_800A8648(c, m);
                        c.A0 = c.V0;
                        c.A1 = c.S2 + 0x10;
                        c.A2 = 0x80;
                        c.A3 = 0;
                        c.RA = 0x80017C64;
                        func_800A8DC0(c, m);
                        c.A0 = c.V0;
                        c.A2 = 0;
                        c.S5 = c.A2;
                        // Loop constants live in callee-saved registers so they survive the calls:
                        // FP = 0xFF as a byte fill, S6 = 0x1000, and S5 as the pass counter from
                        // 0. S3, S4 and S1 start at S2 and advance by 2, 4 and 0x20 per pass to
                        // walk halfword, word and 32-byte arrays inside S2.
                        c.FP = 0xFF;
                        c.S6 = 0x1000;
                        c.V0 = 0x800F0000;
                        c.A1 = a.ReadU32(c.V0 - 0x244C);
                        c.S3 = c.S2;
                        a.WriteU32(c.S2 + 0x8, c.A0);
                        c.RA = 0x80017C8C;
                        func_8009F530(c, m);
                        // The object returned by func_8009F530 is stored at S2+0xC. Bits 0xA are
                        // set in its halfword +0xE and bit 0x2 in its halfword +0x1E, and its word
                        // +0x10 gets the word at 0x800ED6C4 (0x800F0000 - 0x293C).
                        a.WriteU32(c.S2 + 0xC, c.V0);
                        c.V1 = a.ReadU16(c.V0 + 0xE);
                        c.S1 = c.S3;
                        c.V1 = c.V1 | 0xA;
                        a.WriteU16(c.V0 + 0xE, (ushort)(c.V1));
                        c.V1 = a.ReadU32(c.S2 + 0xC);
                        c.S4 = c.S3;
                        c.V0 = a.ReadU16(c.V1 + 0x1E);
                        c.A0 = 0xB2;
                        c.V0 = c.V0 | 0x2;
                        a.WriteU16(c.V1 + 0x1E, (ushort)(c.V0));
                        c.V0 = 0x800F0000;
                        c.V1 = a.ReadU32(c.S2 + 0xC);
                        c.V0 = a.ReadU32(c.V0 - 0x293C);
                        c.A1 = 0;
                        a.WriteU32(c.V1 + 0x10, c.V0);
                        c.V0 = 0x1F800000;
                        c.V1 = a.ReadU32(c.V0 + 0xA4);
                        c.V0 = c.S6;
                        // S2+0x10..0x20 gets 0x1000, 0, 0x1000, 0 as words, then 0x1000 as a
                        // halfword. The loop writes the same pattern into each 32-byte element at
                        // +0x9C.
                        a.WriteU32(c.S2 + 0x10, c.V0);
                        a.WriteU32(c.S2 + 0x14, 0);
                        a.WriteU32(c.S2 + 0x18, c.V0);
                        a.WriteU32(c.S2 + 0x1C, 0);
                        a.WriteU16(c.S2 + 0x20, (ushort)(c.V0));
                        // Copies record words +0x24, +0x28 and +0x2C into S2+0x24..0x2C, with the
                        // middle one raised by 0x64 (for example, 0x500 is stored as 0x564). The
                        // +0x28 slot is written twice, and the second write, holding the raised
                        // value, is the one that stays.
                        c.V0 = a.ReadU32(c.V1 + 0x24);
                        c.A2 = c.A1;
                        a.WriteU32(c.S2 + 0x24, c.V0);
                        c.V0 = a.ReadU32(c.V1 + 0x28);
                        c.A3 = c.A1;
                        a.WriteU32(c.S2 + 0x28, c.V0);
                        c.T0 = a.ReadU32(c.V1 + 0x2C);
                        c.V1 = c.V0;
                        c.V0 = 0x100;
                        c.V1 = c.V1 + 0x64;
                        // Sets halfword +0x30 to 0x100 and halfword +0x32 to 0.
                        a.WriteU16(c.S2 + 0x30, (ushort)(c.V0));
                        a.WriteU16(c.S2 + 0x32, (ushort)(0));
                        a.WriteU32(c.S2 + 0x28, c.V1);
                        a.WriteU32(c.S2 + 0x2C, c.T0);
                        a.WriteU32(c.SP + 16, 0);
                        c.RA = 0x80017D2C;
                        // Calls func_80066E28 with A0 = 0xB2 and A1–A3 and the stack argument all
                        // 0, matching the 0xB1 call in the BA8 case.
                        func_80066E28(c, m);
                        c.V0 = 0x800F0000;
                        // S7 = 0x800F39C4, a fixed block whose halfwords +0, +8 and +0x10 are
                        // filled on each pass before func_800A4F4C is called with S7 as A0.
                        c.S7 = c.V0 + 0x39C4;
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            // S0 = S2 + 156 + 32*S5 is the current 32-byte element: pass 0 uses
                            // S2+0x9C and pass 9 uses S2+0x1BC. Because 156 = 0x9C and S1 advances
                            // by 0x20 each pass, S1+0x9C always equals S0, so the writes through
                            // S1 below hit this same element.
                            c.S0 = c.S5 << 5;
                            c.S0 = c.S0 + 156;
                            c.S0 = c.S2 + c.S0;
                            c.A0 = c.S0;
                            c.A1 = 0x80;
                            c.A2 = 0;
                            c.RA = 0x80017D50;
                            func_800A51A8(c, m);
                            c.A0 = c.V0;
                            c.V0 = 0x800F0000;
                            c.A1 = a.ReadU32(c.V0 - 0x244C);
                            c.A2 = 0;
                            // The result of func_800A51A8 goes into the word array at S2+0x38 (ten
                            // words, +0x38..+0x5C) through S4. The array right after it at +0x60
                            // gets a pointer taken from the object set up below.
                            a.WriteU32(c.S4 + 0x38, c.A0);
                            c.RA = 0x80017D68;
                            func_8009F530(c, m);
                            c.V1 = 0x800F0000;
                            // Starting from func_8009F530's result, follows +0x8 then +0x2C to an
                            // inner object and sets it up. Its word +0x8 comes from a pointer
                            // chain rooted at 0x800EDD94, bytes +0x10..+0x12 are set to 0xFF, word
                            // +0x14 to 0x30000, and bits 0x240 are set in halfword +0xC. Only the
                            // inner pointer is kept, at S4+0x60.
                            c.A0 = a.ReadU32(c.V0 + 0x8);
                            c.V1 = a.ReadU32(c.V1 - 0x226C);
                            c.A0 = a.ReadU32(c.A0 + 0x2C);
                            c.V1 = a.ReadU32(c.V1 + 0x46C8);
                            c.A1 = a.ReadU16(c.A0 + 0xC);
                            a.WriteU32(c.A0 + 0x8, c.V1);
                            c.V1 = 0x30000;
                            a.WriteU8(c.A0 + 0x10, (byte)(c.FP));
                            a.WriteU8(c.A0 + 0x11, (byte)(c.FP));
                            a.WriteU8(c.A0 + 0x12, (byte)(c.FP));
                            a.WriteU32(c.A0 + 0x14, c.V1);
                            c.A1 = c.A1 | 0x240;
                            a.WriteU16(c.A0 + 0xC, (ushort)(c.A1));
                            c.V0 = a.ReadU32(c.V0 + 0x8);
                            c.V0 = a.ReadU32(c.V0 + 0x2C);
                            c.A0 = c.S7;
                            a.WriteU32(c.S4 + 0x60, c.V0);
                            c.V0 = 0x200;
                            // The halfword arrays walked by S3 get 0x200 at +0x1DC and 0x2400 at
                            // +0x1F0. These are read back and copied into S7+0 and S7+8, so S7
                            // holds this pass's values when func_800A4F4C runs with A1 = S0.
                            a.WriteU16(c.S3 + 0x1DC, (ushort)(c.V0));
                            c.V0 = 0x2400;
                            a.WriteU16(c.S3 + 0x1F0, (ushort)(c.V0));
                            a.WriteU32(c.S1 + 0x9C, c.S6);
                            a.WriteU32(c.S1 + 0xA0, 0);
                            a.WriteU32(c.S1 + 0xA4, c.S6);
                            a.WriteU32(c.S1 + 0xA8, 0);
                            a.WriteU16(c.S1 + 0xAC, (ushort)(c.S6));
                            c.V1 = a.ReadU16(c.S3 + 0x1DC);
                            c.V0 = 0x800F0000;
                            a.WriteU16(c.V0 + 0x39C4, (ushort)(c.V1));
                            c.V0 = a.ReadU16(c.S3 + 0x1F0);
                            c.A1 = c.S0;
                            a.WriteU16(c.S7 + 0x10, (ushort)(c.S6));
                            a.WriteU16(c.S7 + 0x8, (ushort)(c.V0));
                            c.RA = 0x80017DF8;
                            func_800A4F4C(c, m);
                            c.V0 = 0x1F800000;
                            // S5 and S4 advance here, before func_800A43B8. The halfword written
                            // at S3+0x88 afterwards still uses this pass's S3, because S3 moves
                            // only at the end of the loop body.
                            c.S5 = c.S5 + 1;
                            c.A0 = a.ReadU32(c.V0 + 0xA4);
                            c.S4 = c.S4 + 0x4;
                            c.V0 = a.ReadU32(c.A0 + 0x24);
                            // Element bytes +0x14..+0x1C (at S1+0xB0) get record +0x24, -2000
                            // (0xFFFFF830) and record +0x2C. S1 advances between the second and
                            // third writes, but the target address was already captured in V1.
                            c.V1 = c.S1 + 0xB0;
                            a.WriteU32(c.S1 + 0xB0, c.V0);
                            c.V0 = 0xFFFFF830;
                            a.WriteU32(c.V1 + 0x4, c.V0);
                            c.V0 = a.ReadU32(c.A0 + 0x2C);
                            c.S1 = c.S1 + 0x20;
                            a.WriteU32(c.V1 + 0x8, c.V0);
                            c.RA = 0x80017E2C;
                            func_800A43B8(c, m);
                            // Keeps the low 5 bits of func_800A43B8's result and adds 20, so the
                            // stored value lies in 20..51; for example, 0x47 gives 7 + 20 = 27.
                            c.V0 = c.V0 & 0x1F;
                            c.V0 = c.V0 + 0x14;
                            a.WriteU16(c.S3 + 0x88, (ushort)(c.V0));
                            // Leaves the loop after the tenth pass, when S5 reaches 10. S3
                            // advances only when another pass follows.
                            c.V0 = (c.S5 < 10) ? 1u : 0u;
                            if (c.V0 == 0) {
                                break;
                            }
                            c.S3 = c.S3 + 0x2;
                        }
                        c.S3 = c.S3 + 0x2;
                        break;
                    case 0x80017E4C:
                        c.V0 = 0x1F800000;
                        c.V1 = a.ReadU32(c.V0 + 0xA4);
                        c.V0 = 0x168;
                        a.WriteU16(c.V1 + 0x62, (ushort)(c.V0));
                        break;
                    case 0x80017E60:
                        c.A0 = 0xC00;
                        c.A1 = c.A0;
                        c.A2 = 0;
                        c.A3 = 0xFFF;
                        c.RA = 0x80017E74;
                        func_8007A0F0(c, m);
                        break;
                    default:
                        // For an unmatched address, control passes to the runtime dispatcher with
                        // the frame still pushed and no epilogue here. Whatever runs there must
                        // restore the saved registers and pop the 0x40 bytes itself, as the case
                        // methods below do.
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Shared epilogue for the five inline cases and for an out-of-range index.
            c.RA = a.ReadU32(c.SP + 60);
            c.FP = a.ReadU32(c.SP + 56);
            c.S7 = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 0x40;
            return;
        }

        /// <summary>
        /// Standalone form of the first case: clears halfword record+0x62, then runs the epilogue.
        /// It pushes nothing itself, so it relies on the 0x40-byte frame and the saved slots laid
        /// out by func_80017B10; its epilogue reads those slots and raises SP by 0x40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017B80_ee(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            a.WriteU16(c.V0 + 0x62, (ushort)(0));
            c.RA = a.ReadU32(c.SP + 60);
            c.FP = a.ReadU32(c.SP + 56);
            c.S7 = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 0x40;
            return;
        }

        /// <summary>
        /// Standalone form of the second case: calls func_80064148 with A0 = 0x8001AEE4 and A1 = 0,
        /// then pops the frame of func_80017B10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017B90(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.A0 = 0x80020000;
            c.A0 = c.A0 - 0x511C;
            c.A1 = 0;
            c.RA = 0x80017BA0;
            func_80064148(c, m);
            c.RA = a.ReadU32(c.SP + 60);
            c.FP = a.ReadU32(c.SP + 56);
            c.S7 = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 0x40;
            return;
        }

        /// <summary>
        /// Standalone form of the BA8 case. It needs S2 to hold the sub-record pointer loaded by
        /// func_80017B10, since it reads S2+0x34, and it needs that frame for the stack arguments
        /// and the epilogue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017BA8(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V1 = a.ReadU32(c.V0 + 0xA4);
            c.A0 = a.ReadU32(c.V1 + 0xC);
            c.V0 = a.ReadU32(c.A0 + 0x28);
            c.V0 = c.V0 | 0x200;
            a.WriteU32(c.A0 + 0x28, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x48);
            c.V0 = c.V0 | 0x200;
            a.WriteU32(c.V1 + 0x48, c.V0);
            c.RA = 0x80017BE0;
            func_80017434(c, m);
            c.V0 = a.ReadU32(c.S2 + 0x34);
            c.S0 = 0xFFFFFFFF;
            if (c.V0 == c.S0) {
                c.A1 = 1;
            } else {
                c.A1 = 1;
                c.A2 = 0x7F;
                c.V0 = 0x1E;
                a.WriteU32(c.SP + 16, c.V0);
                c.A0 = a.ReadU32(c.S2 + 0x34);
                c.A3 = 0;
                c.RA = 0x80017C08;
                func_800683F4(c, m);
                a.WriteU32(c.S2 + 0x34, c.S0);
            }
            c.A0 = 0xB1;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            a.WriteU32(c.SP + 16, 0);
            c.RA = 0x80017C24;
            func_80066E28(c, m);
            c.A0 = 0xC00;
            c.A1 = c.A0;
            c.A2 = 0;
            c.A3 = 0xFFF;
            c.V0 = 0x1E;
            a.WriteU32(c.SP + 16, c.V0);
            c.RA = 0x80017C40;
            func_8007A25C(c, m);
            c.RA = a.ReadU32(c.SP + 60);
            c.FP = a.ReadU32(c.SP + 56);
            c.S7 = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 0x40;
            return;
        }

        /// <summary>
        /// Standalone form of the C48 case, the ten-pass setup loop, with the same preconditions on
        /// S2 and the frame. Its loop body matches the inline one line for line, so a change to
        /// either should be made in both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017C48_ee(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.A0 = 0x21D;
            c.RA = 0x80017C50;
            func_800A8648(c, m);
            c.A0 = c.V0;
            c.A1 = c.S2 + 0x10;
            c.A2 = 0x80;
            c.A3 = 0;
            c.RA = 0x80017C64;
            func_800A8DC0(c, m);
            c.A0 = c.V0;
            c.A2 = 0;
            c.S5 = c.A2;
            c.FP = 0xFF;
            c.S6 = 0x1000;
            c.V0 = 0x800F0000;
            c.A1 = a.ReadU32(c.V0 - 0x244C);
            c.S3 = c.S2;
            a.WriteU32(c.S2 + 0x8, c.A0);
            c.RA = 0x80017C8C;
            func_8009F530(c, m);
            a.WriteU32(c.S2 + 0xC, c.V0);
            c.V1 = a.ReadU16(c.V0 + 0xE);
            c.S1 = c.S3;
            c.V1 = c.V1 | 0xA;
            a.WriteU16(c.V0 + 0xE, (ushort)(c.V1));
            c.V1 = a.ReadU32(c.S2 + 0xC);
            c.S4 = c.S3;
            c.V0 = a.ReadU16(c.V1 + 0x1E);
            c.A0 = 0xB2;
            c.V0 = c.V0 | 0x2;
            a.WriteU16(c.V1 + 0x1E, (ushort)(c.V0));
            c.V0 = 0x800F0000;
            c.V1 = a.ReadU32(c.S2 + 0xC);
            c.V0 = a.ReadU32(c.V0 - 0x293C);
            c.A1 = 0;
            a.WriteU32(c.V1 + 0x10, c.V0);
            c.V0 = 0x1F800000;
            c.V1 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = c.S6;
            a.WriteU32(c.S2 + 0x10, c.V0);
            a.WriteU32(c.S2 + 0x14, 0);
            a.WriteU32(c.S2 + 0x18, c.V0);
            a.WriteU32(c.S2 + 0x1C, 0);
            a.WriteU16(c.S2 + 0x20, (ushort)(c.V0));
            c.V0 = a.ReadU32(c.V1 + 0x24);
            c.A2 = c.A1;
            a.WriteU32(c.S2 + 0x24, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x28);
            c.A3 = c.A1;
            a.WriteU32(c.S2 + 0x28, c.V0);
            c.T0 = a.ReadU32(c.V1 + 0x2C);
            c.V1 = c.V0;
            c.V0 = 0x100;
            c.V1 = c.V1 + 0x64;
            a.WriteU16(c.S2 + 0x30, (ushort)(c.V0));
            a.WriteU16(c.S2 + 0x32, (ushort)(0));
            a.WriteU32(c.S2 + 0x28, c.V1);
            a.WriteU32(c.S2 + 0x2C, c.T0);
            a.WriteU32(c.SP + 16, 0);
            c.RA = 0x80017D2C;
            func_80066E28(c, m);
            c.V0 = 0x800F0000;
            c.S7 = c.V0 + 0x39C4;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.S0 = c.S5 << 5;
                c.S0 = c.S0 + 156;
                c.S0 = c.S2 + c.S0;
                c.A0 = c.S0;
                c.A1 = 0x80;
                c.A2 = 0;
                c.RA = 0x80017D50;
                func_800A51A8(c, m);
                c.A0 = c.V0;
                c.V0 = 0x800F0000;
                c.A1 = a.ReadU32(c.V0 - 0x244C);
                c.A2 = 0;
                a.WriteU32(c.S4 + 0x38, c.A0);
                c.RA = 0x80017D68;
                func_8009F530(c, m);
                c.V1 = 0x800F0000;
                c.A0 = a.ReadU32(c.V0 + 0x8);
                c.V1 = a.ReadU32(c.V1 - 0x226C);
                c.A0 = a.ReadU32(c.A0 + 0x2C);
                c.V1 = a.ReadU32(c.V1 + 0x46C8);
                c.A1 = a.ReadU16(c.A0 + 0xC);
                a.WriteU32(c.A0 + 0x8, c.V1);
                c.V1 = 0x30000;
                a.WriteU8(c.A0 + 0x10, (byte)(c.FP));
                a.WriteU8(c.A0 + 0x11, (byte)(c.FP));
                a.WriteU8(c.A0 + 0x12, (byte)(c.FP));
                a.WriteU32(c.A0 + 0x14, c.V1);
                c.A1 = c.A1 | 0x240;
                a.WriteU16(c.A0 + 0xC, (ushort)(c.A1));
                c.V0 = a.ReadU32(c.V0 + 0x8);
                c.V0 = a.ReadU32(c.V0 + 0x2C);
                c.A0 = c.S7;
                a.WriteU32(c.S4 + 0x60, c.V0);
                c.V0 = 0x200;
                a.WriteU16(c.S3 + 0x1DC, (ushort)(c.V0));
                c.V0 = 0x2400;
                a.WriteU16(c.S3 + 0x1F0, (ushort)(c.V0));
                a.WriteU32(c.S1 + 0x9C, c.S6);
                a.WriteU32(c.S1 + 0xA0, 0);
                a.WriteU32(c.S1 + 0xA4, c.S6);
                a.WriteU32(c.S1 + 0xA8, 0);
                a.WriteU16(c.S1 + 0xAC, (ushort)(c.S6));
                c.V1 = a.ReadU16(c.S3 + 0x1DC);
                c.V0 = 0x800F0000;
                a.WriteU16(c.V0 + 0x39C4, (ushort)(c.V1));
                c.V0 = a.ReadU16(c.S3 + 0x1F0);
                c.A1 = c.S0;
                a.WriteU16(c.S7 + 0x10, (ushort)(c.S6));
                a.WriteU16(c.S7 + 0x8, (ushort)(c.V0));
                c.RA = 0x80017DF8;
                func_800A4F4C(c, m);
                c.V0 = 0x1F800000;
                c.S5 = c.S5 + 1;
                c.A0 = a.ReadU32(c.V0 + 0xA4);
                c.S4 = c.S4 + 0x4;
                c.V0 = a.ReadU32(c.A0 + 0x24);
                c.V1 = c.S1 + 0xB0;
                a.WriteU32(c.S1 + 0xB0, c.V0);
                c.V0 = 0xFFFFF830;
                a.WriteU32(c.V1 + 0x4, c.V0);
                c.V0 = a.ReadU32(c.A0 + 0x2C);
                c.S1 = c.S1 + 0x20;
                a.WriteU32(c.V1 + 0x8, c.V0);
                c.RA = 0x80017E2C;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 0x1F;
                c.V0 = c.V0 + 0x14;
                a.WriteU16(c.S3 + 0x88, (ushort)(c.V0));
                c.V0 = (c.S5 < 10) ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.S3 = c.S3 + 0x2;
            }
            c.S3 = c.S3 + 0x2;
            c.RA = a.ReadU32(c.SP + 60);
            c.FP = a.ReadU32(c.SP + 56);
            c.S7 = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 0x40;
            return;
        }

        /// <summary>
        /// Standalone form of the E4C case: sets record+0x62 to 0x168, then pops the frame of
        /// func_80017B10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017E4C(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.V0 = 0x1F800000;
            c.V1 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = 0x168;
            a.WriteU16(c.V1 + 0x62, (ushort)(c.V0));
            c.RA = a.ReadU32(c.SP + 60);
            c.FP = a.ReadU32(c.SP + 56);
            c.S7 = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 0x40;
            return;
        }

        /// <summary>
        /// Standalone form of the E60 case: calls func_8007A0F0 with A0 = A1 = 0xC00, A2 = 0 and A3
        /// = 0xFFF, writing no stack argument, then pops the frame of func_80017B10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017E60(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            c.A0 = 0xC00;
            c.A1 = c.A0;
            c.A2 = 0;
            c.A3 = 0xFFF;
            c.RA = 0x80017E74;
            func_8007A0F0(c, m);
            c.RA = a.ReadU32(c.SP + 60);
            c.FP = a.ReadU32(c.SP + 56);
            c.S7 = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 0x40;
            return;
        }

        /// <summary>
        /// Advances four 40-byte slots starting at +0x204 of the sub-record at record+0x90. Each
        /// slot has a state word at +0, four 8-byte links at +4..+0x23 (a pointer, then a halfword
        /// base) and a counter halfword at +0x24. State 1 raises the counter by 4 up to 40 and then
        /// moves to state 2; state 3 lowers it by 4 down to 0 and then moves to state 0. It uses no
        /// stack and calls nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017EA4(CpuContext c, IMemory m) {
            var a = (PSMemory)m;
            // T4, T2 and T3 hold the state values 1, 2 and 3 for the comparisons; T1 counts slots.
            c.T1 = 0;
            c.T4 = 1;
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.T2 = 2;
            c.V0 = a.ReadU32(c.V0 + 0x90);
            c.T3 = 3;
            c.T0 = c.V0 + 0x204;
            // A3 points at the slot's counter, 0x24 past the state word; both pointers advance by
            // 40 per slot.
            c.A3 = c.V0 + 0x228;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.T0);
                if (c.V0 == c.T4) {
                    c.V1 = 0;
                    c.V0 = a.ReadU16(c.A3);
                    // Rising: the counter is compared as a signed 16-bit value. Example: 32
                    // becomes 36 and the slot stays in state 1; 36 becomes 40, which is not < 40,
                    // so it is set to 40 and the state becomes 2. V1 is 1 in both branches, so the
                    // links are refreshed on the finishing step too.
                    c.V0 = c.V0 + 4;
                    a.WriteU16(c.A3, (ushort)(c.V0));
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = ((int)c.V0 < 40) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V1 = 1;
                    } else {
                        c.V1 = 1;
                        c.V0 = 40;
                        a.WriteU16(c.A3, (ushort)(c.V0));
                        a.WriteU32(c.T0, c.T2);
                    }
                } else {
                    c.V1 = 0;
                    // Only state 3 passes this test. States 0, 2 and any other value leave V1 at 0
                    // and the links unchanged.
                    if (c.V0 != 0 && c.V0 != c.T2 && c.V0 == c.T3) {
                        c.V0 = a.ReadU16(c.A3);
                        // Falling: the low 16 bits, shifted into the high half, are tested as
                        // signed > 0. Example: 6 becomes 2 and the slot stays in state 3; 4
                        // becoming 0, or 2 becoming -2, resets the counter to 0 and the state to
                        // 0, and the links then get base + 0.
                        c.V0 = c.V0 - 4;
                        a.WriteU16(c.A3, (ushort)(c.V0));
                        c.V0 = c.V0 << 16;
                        if ((int)c.V0 > 0) {
                            c.V1 = 1;
                        } else {
                            c.V1 = 1;
                            a.WriteU16(c.A3, (ushort)(0));
                            a.WriteU32(c.T0, 0);
                        }
                    }
                }
                // For each of the four links, writes the link's base (+4) plus the current counter
                // into the halfword at pointer+2; for example, base 100 and counter 40 give 140.
                // The counter is read again from memory, so the clamped or reset value is the one
                // used.
                if (c.V1 != 0) {
                    c.A2 = 0;
                    c.A1 = c.T0 + 4;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A2 = c.A2 + 1;
                        c.A0 = a.ReadU32(c.A1);
                        c.V0 = a.ReadU16(c.A1 + 4);
                        c.V1 = a.ReadU16(c.A3);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU16(c.A0 + 2, (ushort)(c.V0));
                        c.V0 = (c.A2 < 4) ? 1u : 0u;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A1 = c.A1 + 8;
                    }
                    c.A1 = c.A1 + 8;
                }
                // Stops after four slots; T0 and A3 move on by 40 bytes for the next one.
                c.T1 = c.T1 + 1;
                c.A3 = c.A3 + 40;
                c.V0 = (c.T1 < 4) ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.T0 = c.T0 + 40;
            }
            c.T0 = c.T0 + 40;
        }
    }
}
