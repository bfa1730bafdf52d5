/*
 * Runs one step of a state machine for the record whose address is stored at +0x90 of the global
 * record that 528482304 + 0xA4 points to. The state word at +0xE8 of that record, if below 6,
 * picks a 32-bit entry from a table at 2147549184 + 0x130, and the switch runs the case matching
 * that entry. Five of the cases move the state word on, writing 1 through 5. Two of those first
 * wait until the halfword at +0x62 of the global record is zero or below. That global record also
 * supplies three words at +0x24/+0x28/+0x2C that are copied into child entries, and the four
 * 0x68-byte entries reached through +0xEC and then +0x20 are updated in loops. RA and S0–S4 are
 * saved in a stack frame on entry and restored on every exit except the Dispatcher.Call path.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_dc
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80015540(CpuContext c, IMemory m)
        {
            // The (short) casts below sign-extend 16-bit fields before comparisons and stores;
            // plain ReadU16 results are used as unsigned.
            var p = (PSMemory)m;
            // V0 ends up holding the pointer stored at 528482304 + 0xA4; later steps read that
            // pointer again rather than keep it in a register.
            c.V0 = 528482304;
            c.V0 = p.ReadU32(c.V0 + 0xA4);
            // Allocates a 0x38-byte frame: six saved registers at 0x20–0x34, with 0x10–0x1C left
            // as the stack-argument area for fifth arguments such as those of func_8005C354 and
            // func_80066E28.
            c.SP = c.SP - 0x38;
            p.WriteU32(c.SP + 0x34, c.RA);
            p.WriteU32(c.SP + 0x30, c.S4);
            p.WriteU32(c.SP + 0x2C, c.S3);
            p.WriteU32(c.SP + 0x28, c.S2);
            p.WriteU32(c.SP + 0x24, c.S1);
            p.WriteU32(c.SP + 0x20, c.S0);
            // S2 is the driven record and holds the state word at +0xE8; the cases past 0x80016000
            // replace it with A1.
            c.S2 = p.ReadU32(c.V0 + 0x90);
            c.V1 = p.ReadU32(c.S2 + 0xE8);
            // Unsigned compare: any state of 6 or more, including values that would be negative as
            // signed, skips the switch and leaves through the full epilogue with V0 = 0.
            c.V0 = (uint)(c.V1 < 6 ? 1 : 0);
            // Set by the five cases whose table values lie past 0x80016000; they take the separate
            // restore path at the end.
            var shortFrame = false;
            if (c.V0 == 0) {
            c.V0 = 2147549184;
            } else {
            c.V0 = 2147549184;
            c.V0 = c.V0 + 0x130;
            // Entry address = base + 0x130 + state * 4, so state 3 reads the word at base + 0x13C;
            // the word read decides the case.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = p.ReadU32(c.V1);
            uint v0 = c.V0;
            switch (v0) {
            // Per-call update of four child entries, then halfword +0x38 is stepped toward +0xDE,
            // the +0x110 flag may toggle, and the state becomes 1 once global +0x62 is no longer
            // positive.
            case 0x8001559C:
            c.S3 = 0;
            c.V0 = 2148401152;
            // S4 points at a table of signed halfword pairs, 4 bytes per entry, indexed below by a
            // 12-bit value (0..4095).
            c.S4 = c.V0 + 0x11E0;
            // S0 walks the triples at S2+0xF0/+0xF2/+0xF4 in steps of 8, S1 is the byte offset
            // (step 0x68) into the entry array at *(S2+0xEC)+0x20, and S3 counts the four passes.
            c.S0 = c.S2;
            c.S1 = c.S3;
            do {
                Interrupts.Poll(c, m);
                c.V0 = p.ReadU32(c.S2);
                c.V0 = p.ReadU32(c.V0 + 0x28);
                // The signed +0xF2 value is compared with the word at +0x28 of the record that
                // S2's first word points to, minus 0x320 (800).
                c.V1 = (uint)(short)p.ReadU16(c.S0 + 0xF2);
                c.V0 = c.V0 - 0x320;
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                c.V0 = p.ReadU16(c.S0 + 0xF2);
                // While +0xF2 is not below that threshold it only drops by 0x19 per call: with a
                // base of 2000 the threshold is 1200, so 1300 becomes 1275.
                if (c.V1 == 0) {
                c.V0 = c.V0 - 0x19;
                p.WriteU16(c.S0 + 0xF2, (ushort)c.V0);
                c.V0 = 528482304;
                } else {
                // Once below, the triple is reseeded by copying +0x24/+0x28/+0x2C of that same
                // record, and then the first and third parts get offsets from the S4 table.
                c.V0 = c.V0 - 0x19;
                c.RA = 0x800155DC;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = p.ReadU32(c.S2);
                c.V1 = p.ReadU16(c.V1 + 0x24);
                p.WriteU16(c.S0 + 0xF0, (ushort)c.V1);
                c.V1 = p.ReadU32(c.S2);
                c.V1 = p.ReadU16(c.V1 + 0x28);
                // The value func_800A43B8 leaves in V0 is masked to 0..4095 and multiplied by 4 to
                // address an S4 table entry.
                c.V0 = c.V0 & 0xFFF;
                p.WriteU16(c.S0 + 0xF2, (ushort)c.V1);
                c.V1 = p.ReadU32(c.S2);
                c.V0 = c.V0 << 2;
                c.V1 = p.ReadU16(c.V1 + 0x2C);
                c.V0 = c.V0 + c.S4;
                p.WriteU16(c.S0 + 0xF4, (ushort)c.V1);
                c.A1 = (uint)(short)p.ReadU16(c.V0);
                c.A0 = 0xA8;
                // Shift-and-add forms 125 * x: (x<<5) - x = 31x, <<2 = 124x, + x = 125x. The
                // arithmetic >> 9 then divides by 512, so a table value of 4096 adds 1000 and
                // -4096 adds -1000.
                c.V1 = c.A1 << 5;
                c.V1 = c.V1 - c.A1;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.A1;
                c.A1 = p.ReadU16(c.S0 + 0xF0);
                c.V1 = (uint)((int)c.V1 >> 9);
                c.A1 = c.A1 + c.V1;
                p.WriteU16(c.S0 + 0xF0, (ushort)c.A1);
                // The second halfword of the pair gets the same 125/512 scaling and is added to
                // +0xF4.
                c.V1 = (uint)(short)p.ReadU16(c.V0 + 0x2);
                c.A1 = 1;
                c.V0 = c.V1 << 5;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = p.ReadU16(c.S0 + 0xF4);
                c.V0 = (uint)((int)c.V0 >> 9);
                c.V1 = c.V1 + c.V0;
                p.WriteU16(c.S0 + 0xF4, (ushort)c.V1);
                // Each reseeded entry leads to one func_80048548 call with A0 = 0xA8 and A1 = 1,
                // so there can be up to four such calls per call of this method.
                c.RA = 0x8001566C;
                MediEvil_game.func_80048548(c, m);
                c.V0 = 528482304;
                }
                // Child entry i sits at *(S2+0xEC)+0x20 + i*0x68. Its +0x3C/+0x40/+0x44 take the
                // global record's words at +0x24/+0x28/+0x2C, and its +0x5C/+0x60/+0x64 take the
                // sign-extended triple.
                c.V1 = p.ReadU32(c.S2 + 0xEC);
                c.A0 = p.ReadU32(c.V0 + 0xA4);
                c.V0 = p.ReadU32(c.V1 + 0x20);
                c.V1 = p.ReadU32(c.A0 + 0x24);
                c.V0 = c.S1 + c.V0;
                p.WriteU32(c.V0 + 0x3C, c.V1);
                c.V0 = p.ReadU32(c.S2 + 0xEC);
                c.V0 = p.ReadU32(c.V0 + 0x20);
                c.V1 = p.ReadU32(c.A0 + 0x28);
                c.V0 = c.S1 + c.V0;
                p.WriteU32(c.V0 + 0x40, c.V1);
                c.V0 = p.ReadU32(c.S2 + 0xEC);
                c.V0 = p.ReadU32(c.V0 + 0x20);
                c.V1 = p.ReadU32(c.A0 + 0x2C);
                c.V0 = c.S1 + c.V0;
                p.WriteU32(c.V0 + 0x44, c.V1);
                c.V0 = p.ReadU32(c.S2 + 0xEC);
                c.V0 = p.ReadU32(c.V0 + 0x20);
                c.V1 = (uint)(short)p.ReadU16(c.S0 + 0xF0);
                c.V0 = c.S1 + c.V0;
                p.WriteU32(c.V0 + 0x5C, c.V1);
                c.V0 = p.ReadU32(c.S2 + 0xEC);
                c.S3 = c.S3 + 1;
                c.V0 = p.ReadU32(c.V0 + 0x20);
                c.V1 = (uint)(short)p.ReadU16(c.S0 + 0xF2);
                c.V0 = c.S1 + c.V0;
                p.WriteU32(c.V0 + 0x60, c.V1);
                c.V0 = p.ReadU32(c.S2 + 0xEC);
                c.V1 = (uint)(short)p.ReadU16(c.S0 + 0xF4);
                c.V0 = p.ReadU32(c.V0 + 0x20);
                c.S0 = c.S0 + 8;
                c.V0 = c.S1 + c.V0;
                p.WriteU32(c.V0 + 0x64, c.V1);
                // Signed loop test that exits after the fourth pass; S1 only advances when another
                // pass follows.
                c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.S1 = c.S1 + 0x68;
            } while (true);
            c.S1 = c.S1 + 0x68;
            // When +0x38 has reached its target at +0xDE, a new target is formed from the value
            // func_800A43B8 returns.
            c.V1 = (uint)(short)p.ReadU16(c.S2 + 0x38);
            c.V0 = (uint)(short)p.ReadU16(c.S2 + 0xDE);
            if (c.V1 == c.V0) {
            c.RA = 0x80015734;
            MediEvil_game.func_800A43B8(c, m);
            // Signed division by 6144 through the high word of a product: 0x2AAAAAAB is about
            // 2^32/6, HI >> 10 divides by another 1024, and subtracting the sign bit (x >> 31)
            // rounds toward zero for negative x.
            c.V1 = 0x2AAA0000;
            c.V1 = c.V1 | 0xAAAB;
            long long44 = (long)(int)c.V0 * (int)c.V1;
            c.LO = (uint)long44;
            c.HI = (uint)(long44 >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T0 = c.HI;
            c.A0 = (uint)((int)c.T0 >> 10);
            c.A0 = c.A0 - c.V1;
            // The quotient times 6144 (q*3 << 11) is subtracted from x to leave the remainder, and
            // 0x1800 is then added. For x = 20000, q = 3, the remainder is 1568 and the target is
            // 7712; any non-negative x gives 6144..12287.
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 11;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 + 0x1800;
            p.WriteU16(c.S2 + 0xDE, (ushort)c.V0);
            }
            // Moves halfword +0x38 toward +0xDE by at most 0x100 per call without overshooting.
            // Equal values store nothing; otherwise the step is 0x100, or the target itself when
            // the step would reach or pass it. So 0x300 toward 0x380 stores 0x380, and 0x300
            // toward 0x500 stores 0x400.
            var storeAngle = true;
            c.A0 = (uint)(short)p.ReadU16(c.S2 + 0x38);
            c.V1 = (uint)(short)p.ReadU16(c.S2 + 0xDE);
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0) {
                    c.A0 = c.A0 - 0x100;
                    storeAngle = false;
                }
                else {
                    c.A0 = c.A0 - 0x100;
                    c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                }
            }
            else {
            c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
            c.A0 = c.A0 + 0x100;
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
            }
            if (storeAngle) {
            if (c.V0 != 0) {
            c.V1 = c.A0;
            }
            p.WriteU16(c.S2 + 0x38, (ushort)c.V1);
            }
            // The byte at the address held in global +0x84 is compared with 3; only when it equals
            // 3 does the +0x110 toggle run.
            c.V0 = 528482304;
            c.V0 = p.ReadU32(c.V0 + 0xA4);
            c.V0 = p.ReadU32(c.V0 + 0x84);
            c.V1 = p.ReadU8(c.V0);
            c.V0 = 0x3;
            if (c.V1 != c.V0) {
            c.V0 = 528482304;
            } else {
            c.V0 = 528482304;
            c.V0 = p.ReadU32(c.S2 + 0x110);
            c.S0 = 0x1;
            // Word +0x110 flips between 1 and 0 on each such call. func_8004B54C gets A0 = 2, A2 =
            // 10 and one of two addresses four bytes apart: 0x80020000 - 0x3CD4 when the flag was
            // not 1, and 0x80020000 - 0x3CD0 when it was.
            if (c.V0 != c.S0) {
            c.A0 = 0x2;
            c.A1 = 0x80020000;
            c.A1 = c.A1 - 0x3CD4;
            c.A2 = 0xA;
            c.RA = 0x80015804;
            MediEvil_game.func_8004B54C(c, m);
            p.WriteU32(c.S2 + 0x110, c.S0);
            } else {
            c.A0 = 0x2;
            c.A1 = 0x80020000;
            c.A1 = c.A1 - 0x3CD0;
            c.A2 = 0xA;
            c.RA = 0x800157EC;
            MediEvil_game.func_8004B54C(c, m);
            p.WriteU32(c.S2 + 0x110, 0);
            }
            c.V0 = 528482304;
            }
            // Moving on waits while the signed halfword at global +0x62 is positive; several cases
            // below load it with counts such as 0x32 and 0x5A.
            c.V0 = p.ReadU32(c.V0 + 0xA4);
            c.V0 = (uint)(short)p.ReadU16(c.V0 + 0x62);
            if ((int)c.V0 > 0) {
            c.S0 = 0xFFFFFFFF;
            } else {
            c.S0 = 0xFFFFFFFF;
            // A word of -1 at +0x11C skips the call. Any other value is passed to func_8006820C
            // with A1 = 1 and then overwritten with -1, so the call happens once per stored value;
            // the state then becomes 1.
            c.A0 = p.ReadU32(c.S2 + 0x11C);
            if (c.A0 == c.S0) {
            c.V0 = 0x1;
            } else {
            c.V0 = 0x1;
            c.A1 = 0x1;
            c.RA = 0x8001583C;
            MediEvil_game.func_8006820C(c, m);
            p.WriteU32(c.S2 + 0x11C, c.S0);
            c.V0 = 0x1;
            }
            p.WriteU32(c.S2 + 0xE8, c.V0);
            }
            break;
            // Makes the calls whose results fill +0xE4, +0x114 and +0x118. It also resets the
            // block at +0x18..+0x28 and +0xDC, and clears bit 0 of +0x1C in the four child
            // entries. It sets state 2 and loads global +0x62 with 0x32 (50).
            case 0x80015848:
            c.S1 = 528482304;
            c.V0 = p.ReadU32(c.S1 + 0xA4);
            c.V0 = p.ReadU32(c.V0 + 0x70);
            // func_80058614 gets the word at +4 of the object stored at global +0x70. Its result
            // is kept at +0xE4 and passed on to func_80058BB8 with 0x78, 4 and 0x800F0000 -
            // 0x263C.
            c.A0 = p.ReadU32(c.V0 + 0x4);
            c.S3 = 0;
            c.RA = 0x80015868;
            MediEvil_game.func_80058614(c, m);
            c.A0 = c.V0;
            c.A1 = 0x78;
            c.A2 = 0x4;
            c.A3 = 0x800F0000;
            c.A3 = c.A3 - 0x263C;
            p.WriteU32(c.S2 + 0xE4, c.A0);
            c.RA = 0x80015884;
            MediEvil_game.func_80058BB8(c, m);
            c.A0 = 0x60;
            c.A1 = c.S3;
            c.V1 = p.ReadU32(c.S1 + 0xA4);
            c.V0 = 0x2;
            p.WriteU32(c.S2 + 0xE8, c.V0);
            c.V0 = 0x32;
            p.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            c.RA = 0x800158A4;
            // func_800A403C(0x60, 0) returns a value that is kept in S0 and then given to
            // func_8005C354, func_80025BD8 and func_800A42B4 in that order.
            MediEvil_game.func_800A403C(c, m);
            c.A0 = 0x80020000;
            c.A0 = c.A0 - 0x2EE8;
            c.S0 = c.V0;
            c.A1 = c.S0;
            c.A2 = 0xC;
            c.A3 = 0x190;
            c.V0 = c.A3;
            // The fifth argument goes in the stack slot at SP+0x10 and SP+0x14..0x1C are zeroed,
            // so func_8005C354 receives 0x190 both in A3 and in that slot.
            p.WriteU32(c.SP + 0x10, c.V0);
            p.WriteU32(c.SP + 0x14, 0);
            p.WriteU32(c.SP + 0x18, 0);
            p.WriteU32(c.SP + 0x1C, 0);
            c.RA = 0x800158D4;
            MediEvil_game.func_8005C354(c, m);
            c.A0 = c.S0;
            c.A1 = 0xC;
            c.A2 = 0x80020000;
            c.A2 = c.A2 - 0x2F04;
            c.RA = 0x800158E8;
            MediEvil_game.func_80025BD8(c, m);
            c.A0 = c.S0;
            // The func_80025BD8 result is kept at +0x114, and its word +0xC is set to the address
            // S2+0x18, the block that later cases rewrite.
            p.WriteU32(c.S2 + 0x114, c.V0);
            c.RA = 0x800158F4;
            MediEvil_game.func_800A42B4(c, m);
            c.V0 = p.ReadU32(c.S2 + 0x114);
            c.A1 = c.S2 + 0x18;
            p.WriteU32(c.V0 + 0xC, c.A1);
            // This reset is shared with the next two cases. Words +0x18 and +0x20 and halfword
            // +0x28 become 0x1000, and words +0x1C and +0x24 become 0. Then +0xDC is copied into
            // three halfwords at 0x800F39C4, +8 and +0x10, and func_800A4F4C runs with A0 =
            // 0x800F39C4 and A1 = S2+0x18.
            c.V0 = 0x1000;
            p.WriteU16(c.S2 + 0xDC, 0);
            p.WriteU32(c.S2 + 0x18, c.V0);
            p.WriteU32(c.S2 + 0x20, c.V0);
            p.WriteU16(c.S2 + 0x28, (ushort)c.V0);
            c.V0 = p.ReadU16(c.S2 + 0xDC);
            c.A0 = 0x800F0000;
            p.WriteU32(c.S2 + 0x1C, 0);
            p.WriteU32(c.S2 + 0x24, 0);
            p.WriteU16(c.A0 + 0x39C4, (ushort)c.V0);
            c.V0 = p.ReadU16(c.S2 + 0xDC);
            c.A0 = c.A0 + 0x39C4;
            p.WriteU16(c.A0 + 0x8, (ushort)c.V0);
            c.V0 = p.ReadU16(c.S2 + 0xDC);
            p.WriteU16(c.A0 + 0x10, (ushort)c.V0);
            c.RA = 0x80015940;
            MediEvil_game.func_800A4F4C(c, m);
            // Copies the global record's words +0x24..+0x2C into S2+0x2C..+0x34, then stores the
            // func_80066E28(0xA9, 0, 0, 0, 0) result at +0x118, the word the next case tests
            // against -1.
            c.V0 = p.ReadU32(c.S1 + 0xA4);
            c.A0 = 0xA9;
            c.V1 = p.ReadU32(c.V0 + 0x24);
            c.A1 = c.S3;
            p.WriteU32(c.S2 + 0x2C, c.V1);
            c.V1 = p.ReadU32(c.V0 + 0x28);
            c.A2 = c.S3;
            p.WriteU32(c.S2 + 0x30, c.V1);
            c.V0 = p.ReadU32(c.V0 + 0x2C);
            c.A3 = c.S3;
            p.WriteU32(c.S2 + 0x34, c.V0);
            p.WriteU32(c.SP + 0x10, 0);
            c.RA = 0x80015974;
            MediEvil_game.func_80066E28(c, m);
            c.A0 = c.S3;
            p.WriteU32(c.S2 + 0x118, c.V0);
            // Clears bit 0 of halfword +0x1C in each of the four 0x68-byte child entries; A0 is
            // the byte offset.
            do {
                Interrupts.Poll(c, m);
                c.V0 = p.ReadU32(c.S2 + 0xEC);
                c.V1 = p.ReadU32(c.V0 + 0x20);
                c.S3 = c.S3 + 1;
                c.V1 = c.A0 + c.V1;
                c.V0 = p.ReadU16(c.V1 + 0x1C);
                c.V0 = c.V0 & 0xFFFE;
                p.WriteU16(c.V1 + 0x1C, (ushort)c.V0);
                c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = c.A0 + 0x68;
            } while (true);
            c.A0 = c.A0 + 0x68;
            break;
            // Runs func_80015D34 on the +0xE4 object with A1 = 0, repeats the reset with +0xDC
            // raised by 0x10 each call, and flips bit 3 in word +4 of the +0x114 object. Once
            // global +0x62 is no longer positive it sets state 3, after passing any +0x118 value
            // other than -1 to func_8006820C.
            case 0x800159B4:
            c.A0 = p.ReadU32(c.S2 + 0xE4);
            c.A1 = 0;
            c.RA = 0x800159C0;
            func_80015D34(c, m);
            c.V0 = 0x1000;
            c.V1 = p.ReadU16(c.S2 + 0xDC);
            c.A0 = 0x800F0000;
            p.WriteU32(c.S2 + 0x18, c.V0);
            p.WriteU32(c.S2 + 0x1C, 0);
            p.WriteU32(c.S2 + 0x20, c.V0);
            p.WriteU32(c.S2 + 0x24, 0);
            p.WriteU16(c.S2 + 0x28, (ushort)c.V0);
            // +0xDC grows 0, 0x10, 0x20 and so on, one step per call, and wraps as a 16-bit value.
            c.V1 = c.V1 + 0x10;
            p.WriteU16(c.S2 + 0xDC, (ushort)c.V1);
            c.V0 = c.V1;
            p.WriteU16(c.A0 + 0x39C4, (ushort)c.V0);
            c.V0 = p.ReadU16(c.S2 + 0xDC);
            c.A0 = c.A0 + 0x39C4;
            p.WriteU16(c.A0 + 0x8, (ushort)c.V0);
            c.V0 = p.ReadU16(c.S2 + 0xDC);
            c.A1 = c.S2 + 0x18;
            p.WriteU16(c.A0 + 0x10, (ushort)c.V0);
            c.RA = 0x80015A0C;
            MediEvil_game.func_800A4F4C(c, m);
            c.A0 = p.ReadU32(c.S2 + 0x114);
            c.V1 = 528482304;
            c.V0 = p.ReadU32(c.A0 + 0x4);
            c.V1 = p.ReadU32(c.V1 + 0xA4);
            // XOR flips bit 3 on every call, so the bit alternates for as long as this case keeps
            // running.
            c.V0 = c.V0 ^ 0x8;
            p.WriteU32(c.A0 + 0x4, c.V0);
            c.V0 = (uint)(short)p.ReadU16(c.V1 + 0x62);
            if ((int)c.V0 > 0) {
            c.S0 = 0xFFFFFFFF;
            } else {
            c.S0 = 0xFFFFFFFF;
            c.A0 = p.ReadU32(c.S2 + 0x118);
            if (c.A0 == c.S0) {
            c.V0 = 0x3;
            } else {
            c.V0 = 0x3;
            c.A1 = 0x1;
            c.RA = 0x80015A4C;
            MediEvil_game.func_8006820C(c, m);
            p.WriteU32(c.S2 + 0x118, c.S0);
            c.V0 = 0x3;
            }
            p.WriteU32(c.S2 + 0xE8, c.V0);
            }
            break;
            // Multiplies by 32 the three words at +0x48, +0x4C and +0x50 of every element in the
            // +0xE4 object's array (address in word +0x28, count in word +0xC, stride 0x58). It
            // then updates the +0x114 object, makes the MediEvil_game calls below and sets state
            // 4.
            case 0x80015A58:
            c.V0 = p.ReadU32(c.S2 + 0xE4);
            c.S3 = p.ReadU32(c.V0 + 0xC);
            c.V0 = p.ReadU32(c.V0 + 0x28);
            c.V1 = c.S3;
            // A count of 0 skips the loop; otherwise A0 runs from count-1 down to 0, so exactly
            // count elements are shifted.
            if (c.V1 == 0) {
            c.S3 = c.S3 - 0x1;
            }
            else {
            c.S3 = c.S3 - 0x1;
            // A1 starts at +0x50 of the first element, and the other two words are addressed at -8
            // and -4 from it.
            c.A1 = c.V0 + 0x50;
            do {
                Interrupts.Poll(c, m);
                c.A0 = c.S3;
                c.S3 = c.S3 - 0x1;
                c.V0 = p.ReadU32(c.A1 - 0x8);
                c.V1 = p.ReadU32(c.A1);
                // << 5 multiplies by 32, so 100 becomes 3200; bits shifted past the top are lost.
                c.V0 = c.V0 << 5;
                p.WriteU32(c.A1 - 0x8, c.V0);
                c.V0 = p.ReadU32(c.A1 - 0x4);
                c.V1 = c.V1 << 5;
                p.WriteU32(c.A1, c.V1);
                c.V0 = c.V0 << 5;
                p.WriteU32(c.A1 - 0x4, c.V0);
                if (c.A0 == 0) {
                    break;
                }
                c.A1 = c.A1 + 0x58;
            } while (true);
            c.A1 = c.A1 + 0x58;
            }
            c.A0 = p.ReadU32(c.S2 + 0x114);
            c.V0 = p.ReadU32(c.A0 + 0x4);
            // 0xFFFFFFF7 clears bit 3, whatever the toggling in the previous case left it as.
            c.V1 = 0xFFFFFFF7;
            c.V0 = c.V0 & c.V1;
            p.WriteU32(c.A0 + 0x4, c.V0);
            c.V1 = p.ReadU32(c.S2 + 0x114);
            c.V0 = 0x2;
            p.WriteU16(c.V1 + 0xA, (ushort)c.V0);
            // func_80047F60 on S2's first word, func_80046D74(0x17, 1) and func_80047F98 run in
            // this order. The state is written as 4 before the two func_80048548 calls with 0x7B
            // and 0xA7.
            c.A0 = p.ReadU32(c.S2);
            c.RA = 0x80015ADC;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = 0x17;
            c.A1 = 0x1;
            c.RA = 0x80015AE8;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80015AF0;
            MediEvil_game.func_80047F98(c, m);
            c.A0 = 0x7B;
            c.A1 = 0x1;
            c.V0 = 0x4;
            p.WriteU32(c.S2 + 0xE8, c.V0);
            c.RA = 0x80015B04;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 0xA7;
            c.A1 = 0x1;
            c.RA = 0x80015B10;
            MediEvil_game.func_80048548(c, m);
            break;
            // While the +0x114 object is still set, +0xDC advances by 0x200 per call with the same
            // reset. Once the signed +0xDC is 0x4001 or more before the step (0x4010, say), bit 4
            // (0x10) is set in that object's word +4 and +0x114 is zeroed, though the rest of this
            // call's update still runs.
            case 0x80015B18:
            c.V1 = p.ReadU32(c.S2 + 0x114);
            if (c.V1 != 0) {
            c.V0 = (uint)(short)p.ReadU16(c.S2 + 0xDC);
            c.V0 = (uint)((int)c.V0 < 0x4001 ? 1 : 0);
            if (c.V0 != 0) {
            c.V0 = 0x1000;
            } else {
            c.V0 = 0x1000;
            c.V0 = p.ReadU32(c.V1 + 0x4);
            c.V0 = c.V0 | 0x10;
            p.WriteU32(c.V1 + 0x4, c.V0);
            p.WriteU32(c.S2 + 0x114, 0);
            c.V0 = 0x1000;
            }
            c.V1 = p.ReadU16(c.S2 + 0xDC);
            c.A0 = 0x800F0000;
            p.WriteU32(c.S2 + 0x18, c.V0);
            p.WriteU32(c.S2 + 0x1C, 0);
            p.WriteU32(c.S2 + 0x20, c.V0);
            p.WriteU32(c.S2 + 0x24, 0);
            p.WriteU16(c.S2 + 0x28, (ushort)c.V0);
            c.V1 = c.V1 + 0x200;
            p.WriteU16(c.S2 + 0xDC, (ushort)c.V1);
            c.V0 = c.V1;
            p.WriteU16(c.A0 + 0x39C4, (ushort)c.V0);
            c.V0 = p.ReadU16(c.S2 + 0xDC);
            c.A0 = c.A0 + 0x39C4;
            p.WriteU16(c.A0 + 0x8, (ushort)c.V0);
            c.V0 = p.ReadU16(c.S2 + 0xDC);
            c.A1 = c.S2 + 0x18;
            p.WriteU16(c.A0 + 0x10, (ushort)c.V0);
            c.RA = 0x80015B9C;
            MediEvil_game.func_800A4F4C(c, m);
            }
            // func_80015D34 on the +0xE4 object with A1 = 1: a nonzero return leaves the state
            // unchanged and exits through the epilogue, and a zero return lets the code below run
            // and set state 5.
            c.A0 = p.ReadU32(c.S2 + 0xE4);
            c.A1 = 0x1;
            c.RA = 0x80015BA8;
            func_80015D34(c, m);
            if (c.V0 != 0) {
                break;
            }
            // Applies the same bit-4 step and zeroing if +0x114 is still set, then passes the
            // +0xE4 object to func_80058688 and zeroes its slot.
            c.V1 = p.ReadU32(c.S2 + 0x114);
            if (c.V1 != 0) {
            c.V0 = p.ReadU32(c.V1 + 0x4);
            c.V0 = c.V0 | 0x10;
            p.WriteU32(c.V1 + 0x4, c.V0);
            p.WriteU32(c.S2 + 0x114, 0);
            }
            c.A0 = p.ReadU32(c.S2 + 0xE4);
            c.RA = 0x80015BE0;
            MediEvil_game.func_80058688(c, m);
            c.A0 = p.ReadU32(c.S2);
            p.WriteU32(c.S2 + 0xE4, 0);
            c.RA = 0x80015BEC;
            MediEvil_game.func_80047F60(c, m);
            // Calls func_80046D74 with 0xB instead of 0x17, then func_8004C4EC on the global
            // record with A1 = 1, and finally sets state 5.
            c.A0 = 0xB;
            c.A1 = 0x1;
            c.RA = 0x80015BF8;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80015C00;
            MediEvil_game.func_80047F98(c, m);
            c.V0 = 528482304;
            c.A0 = p.ReadU32(c.V0 + 0xA4);
            c.A1 = 0x1;
            c.RA = 0x80015C10;
            MediEvil_game.func_8004C4EC(c, m);
            c.V0 = 0x5;
            p.WriteU32(c.S2 + 0xE8, c.V0);
            break;
            // Does nothing and leaves through the full epilogue.
            case 0x80015C18:
            break;
            // Fills four records whose addresses are read from the array at A1 as it stood on
            // entry. Each gets the global record's three words at +0x4C/+0x50/+0x54, +0x20 = (V0 &
            // 3) + 8 from func_800A43B8 (8..11) and +0x1E = 0x200.
            case 0x8001607C:
            shortFrame = true;
            c.S1 = 0;
            c.S4 = 528482304;
            c.S3 = 0x200;
            c.S2 = c.A1;
            do {
                Interrupts.Poll(c, m);
                c.V1 = p.ReadU32(c.S4 + 0xA4);
                c.S0 = p.ReadU32(c.S2);
                c.V0 = p.ReadU32(c.V1 + 0x24);
                p.WriteU32(c.S0 + 0x4C, c.V0);
                c.V0 = p.ReadU32(c.V1 + 0x28);
                c.S2 = c.S2 + 0x4;
                p.WriteU32(c.S0 + 0x50, c.V0);
                c.V0 = p.ReadU32(c.V1 + 0x2C);
                c.S1 = c.S1 + 0x1;
                p.WriteU32(c.S0 + 0x54, c.V0);
                c.RA = 0x800160BC;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 0x3;
                c.V0 = c.V0 + 0x8;
                p.WriteU16(c.S0 + 0x20, (ushort)c.V0);
                // Unsigned count test. The +0x1E store for the fourth record comes after the loop,
                // so all four records get it.
                c.V0 = (uint)(c.S1 < 4 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                p.WriteU16(c.S0 + 0x1E, (ushort)c.S3);
            } while (true);
            p.WriteU16(c.S0 + 0x1E, (ushort)c.S3);
            break;
            // Same as the case above, but +0x20 is (V0 & 7) + 0x10 (16..23) and +0x1E is 0x80, and
            // global +0x62 is then set to 0x5A (90).
            case 0x800160DC:
            shortFrame = true;
            c.S1 = 0;
            c.S4 = 528482304;
            c.S3 = 0x80;
            c.S2 = c.A1;
            do {
                Interrupts.Poll(c, m);
                c.V1 = p.ReadU32(c.S4 + 0xA4);
                c.S0 = p.ReadU32(c.S2);
                c.V0 = p.ReadU32(c.V1 + 0x24);
                p.WriteU32(c.S0 + 0x4C, c.V0);
                c.V0 = p.ReadU32(c.V1 + 0x28);
                c.S2 = c.S2 + 0x4;
                p.WriteU32(c.S0 + 0x50, c.V0);
                c.V0 = p.ReadU32(c.V1 + 0x2C);
                c.S1 = c.S1 + 0x1;
                p.WriteU32(c.S0 + 0x54, c.V0);
                c.RA = 0x8001611C;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 0x7;
                c.V0 = c.V0 + 0x10;
                p.WriteU16(c.S0 + 0x20, (ushort)c.V0);
                c.V0 = (uint)(c.S1 < 4 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                p.WriteU16(c.S0 + 0x1E, (ushort)c.S3);
            } while (true);
            p.WriteU16(c.S0 + 0x1E, (ushort)c.S3);
            c.V0 = 528482304;
            c.V1 = p.ReadU32(c.V0 + 0xA4);
            c.V0 = 0x5A;
            p.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            break;
            // Like the case above, but the middle word is lowered by 0x3E8 (1000) and +0x1E is
            // 0x180. Global +0x62 becomes 0x3C (60), and a closing func_80066E28(0xA3, 0, 0, 0, 0)
            // call follows whose result is not kept.
            case 0x80016144:
            shortFrame = true;
            c.S1 = 0;
            c.S4 = 528482304;
            c.S3 = 0x180;
            c.S2 = c.A1;
            do {
                Interrupts.Poll(c, m);
                c.V1 = p.ReadU32(c.S4 + 0xA4);
                c.S0 = p.ReadU32(c.S2);
                c.V0 = p.ReadU32(c.V1 + 0x24);
                p.WriteU32(c.S0 + 0x4C, c.V0);
                c.V0 = p.ReadU32(c.V1 + 0x28);
                c.S2 = c.S2 + 0x4;
                c.V0 = c.V0 - 0x3E8;
                p.WriteU32(c.S0 + 0x50, c.V0);
                c.V0 = p.ReadU32(c.V1 + 0x2C);
                c.S1 = c.S1 + 0x1;
                p.WriteU32(c.S0 + 0x54, c.V0);
                c.RA = 0x80016188;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 0x7;
                c.V0 = c.V0 + 0x10;
                p.WriteU16(c.S0 + 0x20, (ushort)c.V0);
                c.V0 = (uint)(c.S1 < 4 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                p.WriteU16(c.S0 + 0x1E, (ushort)c.S3);
            } while (true);
            p.WriteU16(c.S0 + 0x1E, (ushort)c.S3);
            c.V0 = 528482304;
            c.V1 = p.ReadU32(c.V0 + 0xA4);
            c.V0 = 0x3C;
            c.A0 = 0xA3;
            c.A1 = 0;
            c.A2 = c.A1;
            c.A3 = c.A1;
            p.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            p.WriteU32(c.SP + 0x10, 0);
            c.RA = 0x800161C8;
            MediEvil_game.func_80066E28(c, m);
            break;
            // Each record gets three values spread around the signed halfwords at 0x80020000 -
            // 0x3CCC, +2 and +4, computed as base - 0x20 + (V0 & 0x3F), within -32..+31 of the
            // base (500 with 10 gives 478). They go to +0x4C/+0x50/+0x54 and are also copied to
            // +0x38/+0x3C/+0x40.
            case 0x800161D0:
            shortFrame = true;
            c.S1 = 0;
            c.S4 = 0x80020000;
            c.S3 = c.S4 - 0x3CCC;
            c.S2 = c.A1;
            do {
                Interrupts.Poll(c, m);
                c.S0 = p.ReadU32(c.S2);
                c.S2 = c.S2 + 0x4;
                c.RA = 0x800161EC;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = (uint)(short)p.ReadU16(c.S4 - 0x3CCC);
                c.V0 = c.V0 & 0x3F;
                c.V1 = c.V1 - 0x20;
                c.V1 = c.V1 + c.V0;
                p.WriteU32(c.S0 + 0x4C, c.V1);
                c.RA = 0x80016204;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = (uint)(short)p.ReadU16(c.S3 + 0x2);
                c.V0 = c.V0 & 0x3F;
                c.V1 = c.V1 - 0x20;
                c.V1 = c.V1 + c.V0;
                p.WriteU32(c.S0 + 0x50, c.V1);
                c.RA = 0x8001621C;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = (uint)(short)p.ReadU16(c.S3 + 0x4);
                c.V0 = c.V0 & 0x3F;
                c.V1 = c.V1 - 0x20;
                c.V1 = c.V1 + c.V0;
                c.V0 = p.ReadU32(c.S0 + 0x4C);
                p.WriteU32(c.S0 + 0x54, c.V1);
                c.V1 = p.ReadU32(c.S0 + 0x50);
                c.A0 = p.ReadU32(c.S0 + 0x54);
                c.S1 = c.S1 + 0x1;
                p.WriteU32(c.S0 + 0x38, c.V0);
                p.WriteU32(c.S0 + 0x3C, c.V1);
                p.WriteU32(c.S0 + 0x40, c.A0);
                c.RA = 0x80016250;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 0x7;
                c.V0 = c.V0 + 0x10;
                p.WriteU16(c.S0 + 0x20, (ushort)c.V0);
                c.V0 = 0x80;
                p.WriteU16(c.S0 + 0x1E, (ushort)c.V0);
                c.V0 = (uint)(c.S1 < 4 ? 1 : 0);
            } while (c.V0 != 0);
            break;
            // Copies the three signed halfwords at 0x80020000 - 0x3CC4 unchanged into
            // +0x4C/+0x50/+0x54 of each record, sets +0x20 to 16..23 and +0x1E to 0x180, then
            // loads global +0x62 with 0x78 (120).
            case 0x80016278:
            shortFrame = true;
            c.S1 = 0;
            c.S4 = 0x80020000;
            c.S3 = c.S4 - 0x3CC4;
            c.S2 = c.A1;
            do {
                Interrupts.Poll(c, m);
                c.S0 = p.ReadU32(c.S2);
                c.V0 = (uint)(short)p.ReadU16(c.S4 - 0x3CC4);
                p.WriteU32(c.S0 + 0x4C, c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.S3 + 0x2);
                c.S2 = c.S2 + 0x4;
                p.WriteU32(c.S0 + 0x50, c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.S3 + 0x4);
                c.S1 = c.S1 + 0x1;
                p.WriteU32(c.S0 + 0x54, c.V0);
                c.RA = 0x800162B4;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 0x7;
                c.V0 = c.V0 + 0x10;
                p.WriteU16(c.S0 + 0x20, (ushort)c.V0);
                c.V0 = 0x180;
                p.WriteU16(c.S0 + 0x1E, (ushort)c.V0);
                c.V0 = (uint)(c.S1 < 4 ? 1 : 0);
                if (c.V0 == 0) {
                    break;
                }
                c.V0 = 528482304;
            } while (true);
            c.V0 = 528482304;
            c.V1 = p.ReadU32(c.V0 + 0xA4);
            c.V0 = 0x78;
            p.WriteU16(c.V1 + 0x62, (ushort)c.V0);
            break;
            // Any other table value is passed to Dispatcher.Call as an address, and this method
            // returns at once without restoring registers or SP.
            default:
            Dispatcher.Call(c, m, c.V0);
            return;
            }
            }
            // The five cases that set shortFrame restore from offsets 0x18–0x2C and pop 0x30
            // bytes, leaving V0 as the case set it.
            if (shortFrame) {
            c.RA = p.ReadU32(c.SP + 0x2C);
            c.S4 = p.ReadU32(c.SP + 0x28);
            c.S3 = p.ReadU32(c.SP + 0x24);
            c.S2 = p.ReadU32(c.SP + 0x20);
            c.S1 = p.ReadU32(c.SP + 0x1C);
            c.S0 = p.ReadU32(c.SP + 0x18);
            c.SP = c.SP + 0x30;
            return;
            }
            // Full epilogue: restores the six saved registers, returns V0 = 0 and releases the
            // 0x38-byte frame.
            c.RA = p.ReadU32(c.SP + 0x34);
            c.S4 = p.ReadU32(c.SP + 0x30);
            c.S3 = p.ReadU32(c.SP + 0x2C);
            c.S2 = p.ReadU32(c.SP + 0x28);
            c.S1 = p.ReadU32(c.SP + 0x24);
            c.S0 = p.ReadU32(c.SP + 0x20);
            c.V0 = 0x0;
            c.SP = c.SP + 0x38;
            return;
        }
    }
}
