/*
 * Sets up six 104-byte entries reached through the pointer at S1+80 (its word at +32), using a
 * mode of 0, 1 or 2 that it stores in the word at S3+8. func_80014024_td picks the mode from
 * halfwords in the S1 record and a call to func_80076550. It clears bit 0 of each entry's halfword
 * at +28, then either fills entries from words read out of objects pointed to by the S1 record and
 * by a fixed block, or, in mode 1, only makes seven func_8004E730 calls with A2 zero. Both paths
 * then call func_8005605C, and depending on a byte flag and the mode they call func_80013DB4 or
 * func_80046D74. They then keep or release the two handles at S1+108 and S1+112, where all-ones
 * marks an empty slot. func_80014368_td repeats the tail of func_80014024_td from the last write
 * of entry field +100 onward.
 */
using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Memory.PSMemory;
using static ZalriVel.Runtime.Context.CpuContext;

namespace Recompiled;

public static partial class MediEvil_td {
    /// <summary>
    /// Expects S0 to point at a record whose halfword at +32 carries two top flag bits, S1 at a
    /// record of object pointers and handle slots, S3 at a record holding the mode (+8) and a flag
    /// word (+12), and SP at a frame with saved registers at +24..+40.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014024_td(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // The halfword at S1+64 is sign-extended, so a stored 0xFFFF compares as all-ones, not
        // 65535, against the 1 in V0.
        c.V0 = 1;
        c.V1 = (uint)((short)a.ReadU16(c.S1 + 64));
        // Mode 0 when S1+64 is 1: it is stored and the two top bits of the S0 halfword are set (OR
        // 0xC000, e.g. 0x0012 becomes 0xC012).
        if (c.V1 == c.V0) {
            a.WriteU32(c.S3 + 8, 0);
            c.V0 = a.ReadU16(c.S0 + 32);
            c.V0 = c.V0 | 49152;
        } else {
            // Otherwise mode 2 is stored only if func_80076550(2) returns all-ones, S1+28 is 0,
            // S1+40 is 3, S1+52 is 2 and S1+64 reads 1; any failed test leads to mode 1.
            c.A0 = 2;
            c.RA = 2147565648;
            MediEvil_game.func_80076550(c, m);
            c.V1 = uint.MaxValue;
            if (c.V0 != c.V1) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 28);
                if (c.V0 != 0) {
                    c.V0 = 1;
                } else {
                    c.V0 = 1;
                    c.V1 = (uint)(short)a.ReadU16(c.S1 + 40);
                    c.V0 = 3;
                    if (c.V1 != c.V0) {
                        c.V0 = 1;
                    } else {
                        c.V0 = 1;
                        c.A0 = (uint)(short)a.ReadU16(c.S1 + 52);
                        c.V0 = 2;
                        if (c.A0 != c.V0) {
                            c.V0 = 1;
                        } else {
                            c.V0 = 1;
                            c.V1 = (uint)(short)a.ReadU16(c.S1 + 64);
                            if (c.V1 == c.V0) {
                                // A0 still holds 2 from the S1+52 test, so this stores mode 2 and
                                // skips the mode-1 store.
                                a.WriteU32(c.S3 + 8, c.A0);
                                goto L0;
                            }
                        }
                    }
                }
            }
            // Every failed test in the chain reaches this point with V0 = 1.
            a.WriteU32(c.S3 + 8, c.V0);
            L0:
            c.V0 = a.ReadU16(c.S0 + 32);
            // Modes 1 and 2 clear the two top bits (AND 0x3FFF, e.g. 0xC012 becomes 0x0012).
            c.V0 = c.V0 & 16383;
        }
        // One store serves both branches; mode 0 reaches it with the bits set.
        a.WriteU16(c.S0 + 32, (UInt16)(c.V0));
        // A1 counts entries and A0 is the byte offset, stepping by 104.
        c.A1 = 0;
        c.A0 = c.A1;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // The table base is reloaded on each pass from S1+80 and then its +32 word, rather
            // than kept across Poll.
            c.V0 = a.ReadU32(c.S1 + 80);
            c.V1 = a.ReadU32(c.V0 + 32);
            c.A1 = c.A1 + 1;
            c.V1 = c.A0 + c.V1;
            c.V0 = a.ReadU16(c.V1 + 28);
            // Clears bit 0 of the entry's halfword at +28 (AND 0xFFFE); offsets 0, 104, ..., 520
            // cover entries 0 to 5.
            c.V0 = c.V0 & 65534;
            a.WriteU16(c.V1 + 28, (UInt16)(c.V0));
            // The loop ends once A1 reaches 6, after six entries.
            c.V0 = (uint)(c.A1 < 6 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.A0 = c.A0 + 104;
        }
        c.A0 = c.A0 + 104;
        // Mode 1 skips all entry filling and goes straight to the seven-call loop further down.
        c.V1 = a.ReadU32(c.S3 + 8);
        c.V0 = 1;
        if (c.V1 == c.V0) {
            c.S0 = uint.MaxValue;
        } else {
            // S0 = all-ones is the empty-slot marker compared against the handles at S1+108 and
            // S1+112.
            c.S0 = uint.MaxValue;
            c.V0 = a.ReadU32(c.S1 + 108);
            if (c.V0 != c.S0) {
                c.A0 = 139;
            } else {
                // The slot at S1+108 is empty, so func_80066E28 is called with A0 = 139, A1 = 0, a
                // fixed A2, A3 = the slot's own address and a zero stack argument at SP+16. Its V0
                // result is stored in the slot, so a filled slot is never requested again.
                c.A0 = 139;
                c.A1 = 0;
                c.A2 = 2147614720;
                c.A2 = c.A2 - 25376;
                c.A3 = c.S1 + 108;
                a.WriteU32(c.SP + 16, 0);
                c.RA = 2147565864;
                MediEvil_game.func_80066E28(c, m);
                a.WriteU32(c.S1 + 108, c.V0);
            }
            c.V0 = a.ReadU32(c.S1 + 112);
            if (c.V0 != c.S0) {
                c.V0 = 528482304;
            } else {
                // The slot at S1+112 gets the same treatment with a different fixed A2; V0 is then
                // reset to the fixed block base because the call overwrote it.
                c.V0 = 528482304;
                c.A0 = 139;
                c.A1 = 0;
                c.A2 = 2147614720;
                c.A2 = c.A2 - 25360;
                c.A3 = c.S1 + 112;
                a.WriteU32(c.SP + 16, 0);
                c.RA = 2147565912;
                MediEvil_game.func_80066E28(c, m);
                a.WriteU32(c.S1 + 112, c.V0);
                c.V0 = 528482304;
            }
            c.V1 = a.ReadU32(c.S1 + 80);
            // A0 becomes the object pointer at +164 of the fixed block at 528482304, and S0 walks
            // the entry table from entry 0.
            c.A0 = a.ReadU32(c.V0 + 164);
            c.S0 = a.ReadU32(c.V1 + 32);
            // Entry 0's first triple (+60, +64, +68) copies words +36, +40, +44 of the A0 object
            // with offsets 0, -1248 and -192; if +40 holds 2000, +64 gets 752.
            c.V0 = a.ReadU32(c.A0 + 36);
            a.WriteU32(c.S0 + 60, c.V0);
            c.V0 = a.ReadU32(c.A0 + 40);
            c.V0 = c.V0 - 1248;
            a.WriteU32(c.S0 + 64, c.V0);
            c.V0 = a.ReadU32(c.A0 + 44);
            c.V0 = c.V0 - 192;
            a.WriteU32(c.S0 + 68, c.V0);
            // Entry 0's second triple (+92, +96, +100) comes from the object at S1+0 with offsets
            // 0, -160 and +120.
            c.V0 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.S0 + 92, c.V0);
            c.V0 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 - 160;
            a.WriteU32(c.S0 + 96, c.V0);
            c.V1 = a.ReadU32(c.S1);
            c.V0 = a.ReadU16(c.S0 + 28);
            c.V1 = a.ReadU32(c.V1 + 44);
            // Setting bit 0 of +28 restores the flag cleared in the loop above, so only entries
            // filled here end up with it set.
            c.V0 = c.V0 | 1;
            a.WriteU16(c.S0 + 28, (UInt16)(c.V0));
            c.V1 = c.V1 + 120;
            a.WriteU32(c.S0 + 100, c.V1);
            // Entry 1's first triple comes from S1+0 with offsets +120, -160 and 0, and its second
            // from S1+4 with -120, -160 and 0.
            c.V0 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 36);
            c.S0 = c.S0 + 104;
            c.V0 = c.V0 + 120;
            a.WriteU32(c.S0 + 60, c.V0);
            c.V0 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 - 160;
            a.WriteU32(c.S0 + 64, c.V0);
            c.V0 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 44);
            a.WriteU32(c.S0 + 68, c.V0);
            c.V0 = a.ReadU32(c.S1 + 4);
            c.V0 = a.ReadU32(c.V0 + 36);
            c.V0 = c.V0 - 120;
            a.WriteU32(c.S0 + 92, c.V0);
            c.V0 = a.ReadU32(c.S1 + 4);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 - 160;
            a.WriteU32(c.S0 + 96, c.V0);
            c.V1 = a.ReadU32(c.S1 + 4);
            c.V0 = a.ReadU16(c.S0 + 28);
            c.V1 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | 1;
            a.WriteU16(c.S0 + 28, (UInt16)(c.V0));
            a.WriteU32(c.S0 + 100, c.V1);
            // Entry 2 reuses the A0 object with offsets 0, -1248 and +192, opposite to entry 0's
            // -192, and takes its second triple from S1+12 with 0, -160 and -120.
            c.V0 = a.ReadU32(c.A0 + 36);
            c.S0 = c.S0 + 104;
            a.WriteU32(c.S0 + 60, c.V0);
            c.V0 = a.ReadU32(c.A0 + 40);
            c.V0 = c.V0 - 1248;
            a.WriteU32(c.S0 + 64, c.V0);
            c.V0 = a.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 192;
            a.WriteU32(c.S0 + 68, c.V0);
            c.V0 = a.ReadU32(c.S1 + 12);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.S0 + 92, c.V0);
            c.V0 = a.ReadU32(c.S1 + 12);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 - 160;
            a.WriteU32(c.S0 + 96, c.V0);
            c.V1 = a.ReadU32(c.S1 + 12);
            c.V0 = a.ReadU16(c.S0 + 28);
            c.V1 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | 1;
            a.WriteU16(c.S0 + 28, (UInt16)(c.V0));
            c.V1 = c.V1 - 120;
            a.WriteU32(c.S0 + 100, c.V1);
            // Entry 3's first triple comes from S1+12 with +120, -160 and 0, and its second from
            // S1+8 with -120, -160 and 0.
            c.V0 = a.ReadU32(c.S1 + 12);
            c.V0 = a.ReadU32(c.V0 + 36);
            c.S0 = c.S0 + 104;
            c.V0 = c.V0 + 120;
            a.WriteU32(c.S0 + 60, c.V0);
            c.V0 = a.ReadU32(c.S1 + 12);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 - 160;
            a.WriteU32(c.S0 + 64, c.V0);
            c.V0 = a.ReadU32(c.S1 + 12);
            c.V0 = a.ReadU32(c.V0 + 44);
            a.WriteU32(c.S0 + 68, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8);
            c.V0 = a.ReadU32(c.V0 + 36);
            c.A1 = 49152;
            c.V0 = c.V0 - 120;
            a.WriteU32(c.S0 + 92, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8);
            c.A2 = 1;
            c.V0 = a.ReadU32(c.V0 + 40);
            // The arguments for the first func_8004E730 call are loaded between stores; S0 then
            // advances to entry 4.
            c.A0 = 43679;
            c.V0 = c.V0 - 160;
            a.WriteU32(c.S0 + 96, c.V0);
            c.V1 = a.ReadU32(c.S1 + 8);
            c.V0 = a.ReadU16(c.S0 + 28);
            c.V1 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | c.A2;
            a.WriteU16(c.S0 + 28, (UInt16)(c.V0));
            a.WriteU32(c.S0 + 100, c.V1);
            c.S0 = c.S0 + 104;
            c.RA = 2147566452;
            // Four calls with A0 = 43679 to 43682, A1 = 49152 and A2 = 1; A1 and A2 are set again
            // before each call, so the code does not depend on their surviving a call.
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43680;
            c.A1 = 49152;
            c.A2 = 1;
            c.RA = 2147566468;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43681;
            c.A1 = 49152;
            c.A2 = 1;
            c.RA = 2147566484;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43682;
            c.A1 = 49152;
            c.A2 = 1;
            c.RA = 2147566500;
            MediEvil_game.func_8004E730(c, m);
            // Mode 2 fills only entry 4, calling with 43683 and A2 = 1, then 43684 and 43685 with
            // A2 = 0. Mode 0 fills entries 4 and 5 and uses the opposite A2 values.
            c.V1 = a.ReadU32(c.S3 + 8);
            c.V0 = 2;
            if (c.V1 != c.V0) {
                c.A0 = 43683;
            } else {
                c.A0 = 43683;
                // Entry 4 in mode 2 takes S1+4 with 0, -160 and +120, then S1+8 with 0, -160 and
                // -120.
                c.V0 = a.ReadU32(c.S1 + 4);
                c.V0 = a.ReadU32(c.V0 + 36);
                a.WriteU32(c.S0 + 60, c.V0);
                c.V0 = a.ReadU32(c.S1 + 4);
                c.V0 = a.ReadU32(c.V0 + 40);
                c.V0 = c.V0 - 160;
                a.WriteU32(c.S0 + 64, c.V0);
                c.V0 = a.ReadU32(c.S1 + 4);
                c.V0 = a.ReadU32(c.V0 + 44);
                c.V0 = c.V0 + 120;
                a.WriteU32(c.S0 + 68, c.V0);
                c.V0 = a.ReadU32(c.S1 + 8);
                c.V0 = a.ReadU32(c.V0 + 36);
                a.WriteU32(c.S0 + 92, c.V0);
                c.V0 = a.ReadU32(c.S1 + 8);
                c.A1 = 49152;
                c.V0 = a.ReadU32(c.V0 + 40);
                c.A2 = 1;
                c.V0 = c.V0 - 160;
                a.WriteU32(c.S0 + 96, c.V0);
                c.V1 = a.ReadU32(c.S1 + 8);
                c.V0 = a.ReadU16(c.S0 + 28);
                c.V1 = a.ReadU32(c.V1 + 44);
                c.V0 = c.V0 | c.A2;
                a.WriteU16(c.S0 + 28, (UInt16)(c.V0));
                c.V1 = c.V1 - 120;
                a.WriteU32(c.S0 + 100, c.V1);
                c.RA = 2147566660;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 43684;
                c.A1 = 49152;
                c.A2 = 0;
                c.RA = 2147566676;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 43685;
                c.A1 = 49152;
                c.A2 = 0;
                c.RA = 2147566692;
                MediEvil_game.func_8004E730(c, m);
                goto L1;
            }
            // Entry 4 in mode 0 takes S1+4 with 0, -160 and -120, then S1+20 with 0, -544 and
            // +110.
            c.V0 = a.ReadU32(c.S1 + 4);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.S0 + 60, c.V0);
            c.V0 = a.ReadU32(c.S1 + 4);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 - 160;
            a.WriteU32(c.S0 + 64, c.V0);
            c.V0 = a.ReadU32(c.S1 + 4);
            c.V0 = a.ReadU32(c.V0 + 44);
            c.V0 = c.V0 - 120;
            a.WriteU32(c.S0 + 68, c.V0);
            c.V0 = a.ReadU32(c.S1 + 20);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.S0 + 92, c.V0);
            c.V0 = a.ReadU32(c.S1 + 20);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 - 544;
            a.WriteU32(c.S0 + 96, c.V0);
            c.V1 = a.ReadU32(c.S1 + 20);
            c.V0 = a.ReadU16(c.S0 + 28);
            c.V1 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | 1;
            a.WriteU16(c.S0 + 28, (UInt16)(c.V0));
            c.V1 = c.V1 + 110;
            a.WriteU32(c.S0 + 100, c.V1);
            // Entry 5 takes S1+8 with 0, -160 and +120, then S1+16 with 0, -544 and -110.
            c.V0 = a.ReadU32(c.S1 + 8);
            c.V0 = a.ReadU32(c.V0 + 36);
            c.S0 = c.S0 + 104;
            a.WriteU32(c.S0 + 60, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 - 160;
            a.WriteU32(c.S0 + 64, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8);
            c.V0 = a.ReadU32(c.V0 + 44);
            c.V0 = c.V0 + 120;
            a.WriteU32(c.S0 + 68, c.V0);
            c.V0 = a.ReadU32(c.S1 + 16);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.S0 + 92, c.V0);
            c.V0 = a.ReadU32(c.S1 + 16);
            c.A1 = 49152;
            c.V0 = a.ReadU32(c.V0 + 40);
            c.A2 = 0;
            c.V0 = c.V0 - 544;
            a.WriteU32(c.S0 + 96, c.V0);
            c.V1 = a.ReadU32(c.S1 + 16);
            c.V0 = a.ReadU16(c.S0 + 28);
            c.V1 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | 1;
            a.WriteU16(c.S0 + 28, (UInt16)(c.V0));
            c.V1 = c.V1 - 110;
            a.WriteU32(c.S0 + 100, c.V1);
            c.RA = 2147566984;
            // A0 still holds 43683 from the mode test, and A2 was set to 0 above.
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43684;
            c.A1 = 49152;
            c.A2 = 1;
            c.RA = 2147567000;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43685;
            c.A1 = 49152;
            c.A2 = 1;
            c.RA = 2147567016;
            MediEvil_game.func_8004E730(c, m);
            goto L1;
        }
        // Mode 1 path: S0 runs from 43679, and the loop exits once its low 16 bits exceed S2 =
        // 43685. That gives seven calls, 43679 through 43685, all with A2 = 0.
        c.S0 = 43679;
        c.S2 = 43685;
        c.A0 = c.S0 & 65535;
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A1 = 49152;
            c.A2 = 0;
            c.RA = 2147567048;
            MediEvil_game.func_8004E730(c, m);
            c.S0 = c.S0 + 1;
            c.V0 = c.S0 & 65535;
            // This is an unsigned compare, so the exit happens at 43686, right after the 43685
            // call.
            c.V0 = (uint)(c.S2 < c.V0 ? 1 : 0);
            if (c.V0 != 0) {
                break;
            }
            c.A0 = c.S0 & 65535;
        }
        c.A0 = c.S0 & 65535;
        L1:
        c.A0 = a.ReadU32(c.S1 + 80);
        c.RA = 2147567080;
        MediEvil_game.func_8005605C(c, m);
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        // A signed byte at +92 of the fixed-block object equal to 2 leads to func_80013DB4.
        // Otherwise only mode 2 calls func_80046D74 with A0 = 2 and A1 = 1, and modes 0 and 1 call
        // nothing.
        c.V0 = (uint)((sbyte)a.ReadU8(c.V0 + 92));
        c.V1 = 2;
        if (c.V0 != c.V1) {
            c.V0 = a.ReadU32(c.S3 + 8);
            if (c.V0 != c.V1) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.A1 = 1;
                c.RA = 2147567132;
                MediEvil_game.func_80046D74(c, m);
            }
        } else {
            c.RA = 2147567148;
            func_80013DB4(c, m);
        }
        // The slots are kept, and filled if empty, only when S3+12 is 0, func_80076550(2) returns
        // all-ones and the mode is not 1. Every other case falls through to release them.
        c.V0 = a.ReadU32(c.S3 + 12);
        if (c.V0 == 0) {
            c.A0 = 2;
            c.RA = 2147567172;
            MediEvil_game.func_80076550(c, m);
            // S0 keeps the result, so in the slot checks below it doubles as the all-ones marker.
            c.S0 = c.V0;
            c.V0 = uint.MaxValue;
            if (c.S0 != c.V0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                c.V1 = a.ReadU32(c.S3 + 8);
                if (c.V1 != c.V0) {
                    c.V0 = a.ReadU32(c.S1 + 108);
                    if (c.V0 != c.S0) {
                        c.A0 = 139;
                    } else {
                        c.A0 = 139;
                        c.A1 = 0;
                        c.A2 = 2147614720;
                        c.A2 = c.A2 - 25376;
                        c.A3 = c.S1 + 108;
                        a.WriteU32(c.SP + 16, 0);
                        c.RA = 2147567244;
                        MediEvil_game.func_80066E28(c, m);
                        a.WriteU32(c.S1 + 108, c.V0);
                    }
                    c.V0 = a.ReadU32(c.S1 + 112);
                    if (c.V0 != c.S0) {
                        c.A0 = 139;
                        goto L2;
                    }
                    c.A0 = 139;
                    c.A1 = 0;
                    c.A2 = 2147614720;
                    c.A2 = c.A2 - 25360;
                    c.A3 = c.S1 + 112;
                    a.WriteU32(c.SP + 16, 0);
                    c.RA = 2147567288;
                    MediEvil_game.func_80066E28(c, m);
                    a.WriteU32(c.S1 + 112, c.V0);
                    goto L2;
                }
            }
        }
        // Release path: each slot not holding all-ones is passed to func_8006820C with A1 = 1 and
        // reset to all-ones, so running this again finds both empty and does nothing.
        c.A0 = a.ReadU32(c.S1 + 108);
        c.S0 = uint.MaxValue;
        if (c.A0 != c.S0) {
            c.A1 = 1;
            c.RA = 2147567320;
            MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S1 + 108, c.S0);
        }
        c.A0 = a.ReadU32(c.S1 + 112);
        if (c.A0 != c.S0) {
            c.A1 = 1;
            c.RA = 2147567348;
            MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S1 + 112, c.S0);
        }
        L2:
        c.RA = a.ReadU32(c.SP + 40);
        c.S3 = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.V0 = 0;
        c.SP = c.SP + 48;
    }
    /// <summary>
    /// Runs the same statements as func_80014024_td from its last entry-3 store onward. V1 must
    /// hold the value for +100 and S0 the entry-3 pointer; A0 = 43679, A1 and A2 must already be
    /// set for the first func_8004E730 call, with S1, S3 and SP as that method leaves them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014368_td(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Stores entry 3's +100 field, then moves S0 to entry 4 before the four A2 = 1 calls.
        a.WriteU32(c.S0 + 100, c.V1);
        c.S0 = c.S0 + 104;
        c.RA = 2147566452;
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 43680;
        c.A1 = 49152;
        c.A2 = 1;
        c.RA = 2147566468;
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 43681;
        c.A1 = 49152;
        c.A2 = 1;
        c.RA = 2147566484;
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 43682;
        c.A1 = 49152;
        c.A2 = 1;
        c.RA = 2147566500;
        MediEvil_game.func_8004E730(c, m);
        // The mode at S3+8 decides, exactly as in func_80014024_td, whether entry 4 alone or
        // entries 4 and 5 are filled and which A2 values the last three calls use.
        c.V1 = a.ReadU32(c.S3 + 8);
        c.V0 = 2;
        if (c.V1 != c.V0) {
            c.A0 = 43683;
        } else {
            c.A0 = 43683;
            c.V0 = a.ReadU32(c.S1 + 4);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.S0 + 60, c.V0);
            c.V0 = a.ReadU32(c.S1 + 4);
            c.V0 = a.ReadU32(c.V0 + 40);
            c.V0 = c.V0 - 160;
            a.WriteU32(c.S0 + 64, c.V0);
            c.V0 = a.ReadU32(c.S1 + 4);
            c.V0 = a.ReadU32(c.V0 + 44);
            c.V0 = c.V0 + 120;
            a.WriteU32(c.S0 + 68, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8);
            c.V0 = a.ReadU32(c.V0 + 36);
            a.WriteU32(c.S0 + 92, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8);
            c.A1 = 49152;
            c.V0 = a.ReadU32(c.V0 + 40);
            c.A2 = 1;
            c.V0 = c.V0 - 160;
            a.WriteU32(c.S0 + 96, c.V0);
            c.V1 = a.ReadU32(c.S1 + 8);
            c.V0 = a.ReadU16(c.S0 + 28);
            c.V1 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 | c.A2;
            a.WriteU16(c.S0 + 28, (UInt16)(c.V0));
            c.V1 = c.V1 - 120;
            a.WriteU32(c.S0 + 100, c.V1);
            c.RA = 2147566660;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43684;
            c.A1 = 49152;
            c.A2 = 0;
            c.RA = 2147566676;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 43685;
            c.A1 = 49152;
            c.A2 = 0;
            c.RA = 2147566692;
            MediEvil_game.func_8004E730(c, m);
            goto L0;
        }
        c.V0 = a.ReadU32(c.S1 + 4);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.S0 + 60, c.V0);
        c.V0 = a.ReadU32(c.S1 + 4);
        c.V0 = a.ReadU32(c.V0 + 40);
        c.V0 = c.V0 - 160;
        a.WriteU32(c.S0 + 64, c.V0);
        c.V0 = a.ReadU32(c.S1 + 4);
        c.V0 = a.ReadU32(c.V0 + 44);
        c.V0 = c.V0 - 120;
        a.WriteU32(c.S0 + 68, c.V0);
        c.V0 = a.ReadU32(c.S1 + 20);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.S0 + 92, c.V0);
        c.V0 = a.ReadU32(c.S1 + 20);
        c.V0 = a.ReadU32(c.V0 + 40);
        c.V0 = c.V0 - 544;
        a.WriteU32(c.S0 + 96, c.V0);
        c.V1 = a.ReadU32(c.S1 + 20);
        c.V0 = a.ReadU16(c.S0 + 28);
        c.V1 = a.ReadU32(c.V1 + 44);
        c.V0 = c.V0 | 1;
        a.WriteU16(c.S0 + 28, (UInt16)(c.V0));
        c.V1 = c.V1 + 110;
        a.WriteU32(c.S0 + 100, c.V1);
        c.V0 = a.ReadU32(c.S1 + 8);
        c.V0 = a.ReadU32(c.V0 + 36);
        c.S0 = c.S0 + 104;
        a.WriteU32(c.S0 + 60, c.V0);
        c.V0 = a.ReadU32(c.S1 + 8);
        c.V0 = a.ReadU32(c.V0 + 40);
        c.V0 = c.V0 - 160;
        a.WriteU32(c.S0 + 64, c.V0);
        c.V0 = a.ReadU32(c.S1 + 8);
        c.V0 = a.ReadU32(c.V0 + 44);
        c.V0 = c.V0 + 120;
        a.WriteU32(c.S0 + 68, c.V0);
        c.V0 = a.ReadU32(c.S1 + 16);
        c.V0 = a.ReadU32(c.V0 + 36);
        a.WriteU32(c.S0 + 92, c.V0);
        c.V0 = a.ReadU32(c.S1 + 16);
        c.A1 = 49152;
        c.V0 = a.ReadU32(c.V0 + 40);
        c.A2 = 0;
        c.V0 = c.V0 - 544;
        a.WriteU32(c.S0 + 96, c.V0);
        c.V1 = a.ReadU32(c.S1 + 16);
        c.V0 = a.ReadU16(c.S0 + 28);
        c.V1 = a.ReadU32(c.V1 + 44);
        c.V0 = c.V0 | 1;
        a.WriteU16(c.S0 + 28, (UInt16)(c.V0));
        c.V1 = c.V1 - 110;
        a.WriteU32(c.S0 + 100, c.V1);
        c.RA = 2147566984;
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 43684;
        c.A1 = 49152;
        c.A2 = 1;
        c.RA = 2147567000;
        MediEvil_game.func_8004E730(c, m);
        c.A0 = 43685;
        c.A1 = 49152;
        c.A2 = 1;
        c.RA = 2147567016;
        MediEvil_game.func_8004E730(c, m);
        L0:
        c.A0 = a.ReadU32(c.S1 + 80);
        c.RA = 2147567080;
        MediEvil_game.func_8005605C(c, m);
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V0 = (uint)((sbyte)a.ReadU8(c.V0 + 92));
        c.V1 = 2;
        if (c.V0 != c.V1) {
            c.V0 = a.ReadU32(c.S3 + 8);
            if (c.V0 != c.V1) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.A1 = 1;
                c.RA = 2147567132;
                MediEvil_game.func_80046D74(c, m);
            }
        } else {
            c.RA = 2147567148;
            func_80013DB4(c, m);
        }
        // The handles are kept only when S3+12 is 0, func_80076550(2) returns all-ones and the
        // mode is not 1; otherwise they are released below.
        c.V0 = a.ReadU32(c.S3 + 12);
        if (c.V0 == 0) {
            c.A0 = 2;
            c.RA = 2147567172;
            MediEvil_game.func_80076550(c, m);
            c.S0 = c.V0;
            c.V0 = uint.MaxValue;
            if (c.S0 != c.V0) {
                c.V0 = 1;
            } else {
                c.V0 = 1;
                c.V1 = a.ReadU32(c.S3 + 8);
                if (c.V1 != c.V0) {
                    c.V0 = a.ReadU32(c.S1 + 108);
                    if (c.V0 != c.S0) {
                        c.A0 = 139;
                    } else {
                        c.A0 = 139;
                        c.A1 = 0;
                        c.A2 = 2147614720;
                        c.A2 = c.A2 - 25376;
                        c.A3 = c.S1 + 108;
                        a.WriteU32(c.SP + 16, 0);
                        c.RA = 2147567244;
                        MediEvil_game.func_80066E28(c, m);
                        a.WriteU32(c.S1 + 108, c.V0);
                    }
                    c.V0 = a.ReadU32(c.S1 + 112);
                    if (c.V0 != c.S0) {
                        c.A0 = 139;
                        goto L1;
                    }
                    c.A0 = 139;
                    c.A1 = 0;
                    c.A2 = 2147614720;
                    c.A2 = c.A2 - 25360;
                    c.A3 = c.S1 + 112;
                    a.WriteU32(c.SP + 16, 0);
                    c.RA = 2147567288;
                    MediEvil_game.func_80066E28(c, m);
                    a.WriteU32(c.S1 + 112, c.V0);
                    goto L1;
                }
            }
        }
        // Each non-empty slot is released through func_8006820C with A1 = 1 and then marked empty
        // with all-ones.
        c.A0 = a.ReadU32(c.S1 + 108);
        c.S0 = uint.MaxValue;
        if (c.A0 != c.S0) {
            c.A1 = 1;
            c.RA = 2147567320;
            MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S1 + 108, c.S0);
        }
        c.A0 = a.ReadU32(c.S1 + 112);
        if (c.A0 != c.S0) {
            c.A1 = 1;
            c.RA = 2147567348;
            MediEvil_game.func_8006820C(c, m);
            a.WriteU32(c.S1 + 112, c.S0);
        }
        L1:
        c.RA = a.ReadU32(c.SP + 40);
        c.S3 = a.ReadU32(c.SP + 36);
        c.S2 = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.V0 = 0;
        c.SP = c.SP + 48;
    }
}
