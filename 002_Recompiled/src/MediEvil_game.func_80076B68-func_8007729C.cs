/*
 * Manages one shared state block (at 2148466688 plus 5732) for a timed effect: setup, per-frame
 * update and teardown. The effect's first word is an active flag, its halfword at +4 is a phase,
 * and +32, +36 and +40 hold objects built during setup. func_80076B68 and func_80076C4C start or
 * restart the effect when the word at GP+1884 is nonzero, and both reach func_80076DB0, which
 * looks up a 12-byte record by id, builds the objects and sets the flag to 1. func_80077060
 * advances the phase each frame, and phase 3 runs the teardown in func_80076F90, which clears the
 * flag. Arguments travel in A0–A3, extra ones at SP+16 and SP+20, and results come back in V0.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Starts the effect for id A0, or refreshes it if already active; A1 is kept in S3 for the
    /// setup call. Does nothing while the word at GP+1884 is zero. S0–S3 and RA are saved in a
    /// 48-byte frame and restored on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80076B68(CpuContext c, IMemory m) {
        // All memory access in this method goes through the PSMemory view.
        var mem = (PSMemory)m;

        {
            c.V0 = mem.ReadU32((c.GP + 1884u));
            c.SP = c.SP - 48u;
            mem.WriteU32((c.SP + 32u), c.S2);
            c.S2 = c.A0;
            mem.WriteU32((c.SP + 36u), c.S3);
            c.S3 = c.A1;
            mem.WriteU32((c.SP + 40u), c.RA);
            mem.WriteU32((c.SP + 28u), c.S1);
            mem.WriteU32((c.SP + 24u), c.S0);
            // The gate word at GP+1884 decides whether anything happens at all.
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
                c.V1 = mem.ReadU32((c.V0 + 5732u));
                c.S1 = c.V0 + 5732u;
                // A zero active flag means a fresh start: full setup, ending in func_80076DB0,
                // which sets the flag to 1.
                if (c.V1 == 0u) {
                    c.A0 = 6u;
                    c.RA = 2147969964u;
                    func_80075E30(c, m);
                    // func_800791C4 takes the effect's +48 sub-block, the table at 2148401152-9952
                    // and the caller's A1. The table pointer plus 24 is kept at +28 for the
                    // phase-2 call in func_80077060.
                    c.A0 = c.S1 + 48u;
                    c.S0 = 2148401152u;
                    c.S0 = c.S0 - 9952u;
                    c.A1 = c.S0;
                    c.A2 = c.S3;
                    c.RA = 2147969988u;
                    func_800791C4(c, m);
                    c.A0 = c.S2;
                    c.S0 = c.S0 + 24u;
                    mem.WriteU32((c.S1 + 28u), c.S0);
                    // Resetting the phase halfword to 0 makes func_80077060 start from its first
                    // phase.
                    mem.WriteU16((c.S1 + 4u), (ushort)0u);
                    c.RA = 2147970008u;
                    func_80076DB0(c, m);
                } else {
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = 1048576u;
                    c.A3 = c.A3 | 24800u;
                    c.V0 = 4096u;
                    c.T0 = 2148401152u;
                    c.T0 = c.T0 - 26436u;
                    c.V1 = 2148401152u;
                    c.V1 = c.V1 - 24760u;
                    mem.WriteU32((c.SP + 16u), c.V0);
                    // Shifts and adds give id*20, the stride of the table at 2148401152-24760:
                    // (id*4+id)*4. Id 3 gives offset 60.
                    c.V0 = c.S2 << 2;
                    c.V0 = c.V0 + c.S2;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    // The signed halfword at +6 of that 20-byte entry, times 4, indexes a word
                    // table at 2148401152-26436; the resulting address is the second stack
                    // argument.
                    c.V0 = (uint)(short)mem.ReadU16((c.V0 + 6u));
                    c.A0 = mem.ReadU32((c.T0 + 1304u));
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T0;
                    mem.WriteU32((c.SP + 20u), c.V0);
                    c.RA = 2147970096u;
                    func_80078208(c, m);
                }
            }
            // Shared exit: callee-saved registers and RA come back from the frame before SP is
            // released.
            c.RA = mem.ReadU32((c.SP + 40u));
            c.S3 = mem.ReadU32((c.SP + 36u));
            c.S2 = mem.ReadU32((c.SP + 32u));
            c.S1 = mem.ReadU32((c.SP + 28u));
            c.S0 = mem.ReadU32((c.SP + 24u));
            c.SP = c.SP + 48u;
            return;
        }
    }
    /// <summary>
    /// Restarts the effect at a position given either by a lookup (A0 = 0) or by the object
    /// returned for handle A0. Any running effect is torn down first. The id comes from GP+1548,
    /// which is then cleared to -1 after being copied to GP+1580.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80076C4C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;

        {
            // Same GP+1884 gate as func_80076B68; when it is zero the method only builds and drops
            // its frame.
            c.V0 = mem.ReadU32((c.GP + 1884u));
            c.SP = c.SP - 32u;
            mem.WriteU32((c.SP + 16u), c.S0);
            c.S0 = c.A0;
            mem.WriteU32((c.SP + 24u), c.RA);
            mem.WriteU32((c.SP + 20u), c.S1);
            if (c.V0 != 0u) {
                c.V0 = 2148466688u;
                c.S1 = c.V0 + 5732u;
                c.V1 = mem.ReadU32((c.V0 + 5732u));
                c.V0 = 1u;
                // Only a flag of exactly 1 counts as active; then func_80076F90 releases the old
                // objects before setup begins again.
                if (c.V1 == c.V0) {
                    c.RA = 2147970184u;
                    func_80076F90(c, m);
                }
                c.A1 = 0u;
                // A0 = 0 selects the lookup path: func_8003B27C is called on the word at
                // (GP+1384)+1328 with A1 = 0 and A2 = 1, and its result becomes S0.
                if (c.S0 == 0u) {
                    c.V0 = mem.ReadU32((c.GP + 1384u));
                    c.A0 = mem.ReadU32((c.V0 + 1328u));
                    c.A2 = 1u;
                    c.RA = 2147970212u;
                    func_8003B27C(c, m);
                    c.V1 = mem.ReadU32((c.GP + 1384u));
                    c.V1 = mem.ReadU32((c.V1 + 1328u));
                    c.S0 = c.V0;
                    // func_800A4880 gets S0, an address 64 bytes past the word at +4 of the object
                    // at +124, and the effect's +8 block as its output.
                    c.V0 = mem.ReadU32((c.V1 + 124u));
                    c.A0 = c.S0;
                    c.A1 = mem.ReadU32((c.V0 + 4u));
                    c.A2 = c.S1 + 8u;
                    c.A1 = c.A1 + 64u;
                    c.RA = 2147970252u;
                    func_800A4880(c, m);
                    // The three words at S0+20, +24 and +28 are added onto the effect's +8, +12
                    // and +16 words. The last sum is stored after the branch.
                    c.V0 = mem.ReadU32((c.S1 + 8u));
                    c.V1 = mem.ReadU32((c.S0 + 20u));
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32((c.S1 + 8u), c.V0);
                    c.V0 = mem.ReadU32((c.S1 + 12u));
                    c.V1 = mem.ReadU32((c.S0 + 24u));
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32((c.S1 + 12u), c.V0);
                    c.V0 = mem.ReadU32((c.S1 + 16u));
                    c.V1 = mem.ReadU32((c.S0 + 28u));
                    c.V0 = c.V0 + c.V1;
                } else {
                    // Nonzero A0 is passed to func_8005BBE0. The three signed halfwords at +20,
                    // +22 and +24 of the pointer it returns become the effect's +8, +12 and +16
                    // words.
                    c.A0 = c.S0;
                    c.RA = 2147970316u;
                    func_8005BBE0(c, m);
                    c.V1 = (uint)(short)mem.ReadU16((c.V0 + 20u));
                    mem.WriteU32((c.S1 + 8u), c.V1);
                    c.V1 = (uint)(short)mem.ReadU16((c.V0 + 22u));
                    mem.WriteU32((c.S1 + 12u), c.V1);
                    c.V0 = (uint)(short)mem.ReadU16((c.V0 + 24u));
                }
                // Both branches leave the third value in V0, and one store writes it to +16.
                mem.WriteU32((c.S1 + 16u), c.V0);
                c.A0 = 6u;
                c.RA = 2147970360u;
                func_80075E30(c, m);
                // S0 = effect+48. A2 = S0-40 = effect+8, so the vector just computed feeds
                // func_800791C4 together with the table at 2148401152-9904.
                c.S0 = 2148466688u;
                c.S0 = c.S0 + 5780u;
                c.A0 = c.S0;
                c.S1 = 2148401152u;
                c.S1 = c.S1 - 9904u;
                c.A1 = c.S1;
                c.A2 = c.S0 - 40u;
                c.RA = 2147970392u;
                func_800791C4(c, m);
                // S0 returns to the effect base, so the following stores hit +28 (table+24) and
                // the phase halfword at +4.
                c.S0 = c.S0 - 48u;
                // The signed halfword at GP+1548 is the id func_80076DB0 searches for.
                c.A0 = (uint)(short)mem.ReadU16((c.GP + 1548u));
                c.S1 = c.S1 + 24u;
                mem.WriteU32((c.S0 + 28u), c.S1);
                mem.WriteU16((c.S0 + 4u), (ushort)0u);
                c.RA = 2147970416u;
                func_80076DB0(c, m);
                // The id moves to GP+1580, and GP+1548 becomes 0xFFFF (-1). A second call without
                // a new id therefore searches for -1.
                c.V0 = mem.ReadU16((c.GP + 1548u));
                c.V1 = 4294967295u;
                mem.WriteU16((c.GP + 1548u), (ushort)c.V1);
                c.V1 = 42u;
                mem.WriteU16((c.GP + 1580u), (ushort)c.V0);
                // Shifting left then right by 16 sign-extends the copied id; any value other than
                // 42 leads to func_8006CE0C(1).
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (c.V0 != c.V1) {
                    c.A0 = 1u;
                    c.RA = 2147970460u;
                    func_8006CE0C(c, m);
                }
            }
            c.RA = mem.ReadU32((c.SP + 24u));
            c.S1 = mem.ReadU32((c.SP + 20u));
            c.S0 = mem.ReadU32((c.SP + 16u));
            c.SP = c.SP + 32u;
            return;
        }
    }
    /// <summary>
    /// Builds the effect for id A0. It scans a table of 12-byte records at 2148401152-10288 for a
    /// matching first halfword, fills the object returned by func_800A0774 from that record,
    /// creates the objects stored at +36 and +40, and sets the active flag last.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80076DB0(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;

        {
            c.SP = c.SP - 32u;
            mem.WriteU32((c.SP + 16u), c.S0);
            c.S0 = c.A0;
            c.A0 = 2148401152u;
            c.A0 = c.A0 + 4144u;
            c.A1 = 2148466688u;
            c.A1 = c.A1 - 9788u;
            c.A2 = 0u;
            mem.WriteU32((c.SP + 24u), c.RA);
            mem.WriteU32((c.SP + 20u), c.S1);
            c.RA = 2147970524u;
            // The result of func_800A0774 becomes the effect's +32 object (2148466688+5764 =
            // base+32). Every later write goes through it.
            func_800A0774(c, m);
            c.A0 = 2148401152u;
            c.V1 = 2148466688u;
            mem.WriteU32((c.V1 + 5764u), c.V0);
            c.V1 = (uint)(short)mem.ReadU16((c.A0 - 10288u));
            c.V0 = 4294967295u;
            c.A2 = c.A0 - 10288u;
            // Records end at a first halfword of -1. If the first record is already the
            // terminator, A2 stays on it.
            if (c.V1 != c.V0) {
                c.V1 = c.V0;
                c.V0 = (uint)(short)mem.ReadU16((c.A2));
                // The loop compares before it advances, so a match leaves A2 on the matching
                // record. With no match A2 ends on the terminator, and the code below reads that
                // record's fields instead.
                do {
                    // Interrupts are polled on every step of the scan.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    if (c.V0 == c.S0) break;
                    c.A2 = c.A2 + 12u;
                    c.V0 = (uint)(short)mem.ReadU16((c.A2));
                } while (c.V0 != c.V1);
            }
            c.A0 = 2148466688u;
            c.V1 = 2148401152u;
            c.V1 = c.V1 - 24760u;
            // The record's own key is used as an index into the 20-byte table, using the same *20
            // arithmetic as func_80076B68. For key k the entry's +6 halfword n gives a pointer of
            // (2148401152-26436)+4n, stored at effect+24.
            c.A1 = (uint)(short)mem.ReadU16((c.A2));
            c.A0 = c.A0 + 5732u;
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)mem.ReadU16((c.V0 + 6u));
            c.V0 = 2148401152u;
            c.V0 = c.V0 - 26436u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            mem.WriteU32((c.A0 + 24u), c.V1);
            c.V1 = mem.ReadU32((c.A0 + 32u));
            // Signed halfwords +6, +8 and +10 of the record become words +32, +36 and +40 of the
            // object.
            c.V0 = (uint)(short)mem.ReadU16((c.A2 + 6u));
            mem.WriteU32((c.V1 + 32u), c.V0);
            c.V1 = mem.ReadU32((c.A0 + 32u));
            c.V0 = (uint)(short)mem.ReadU16((c.A2 + 8u));
            mem.WriteU32((c.V1 + 36u), c.V0);
            c.V1 = mem.ReadU32((c.A0 + 32u));
            c.V0 = (uint)(short)mem.ReadU16((c.A2 + 10u));
            mem.WriteU32((c.V1 + 40u), c.V0);
            c.A0 = mem.ReadU32((c.A0 + 32u));
            c.V1 = c.A0 + 48u;
            mem.WriteU32((c.V1 + 4u), 0u);
            mem.WriteU32((c.V1 + 8u), 0u);
            // Flag bit 0 sets word +48 to 4227858432, bit 1 sets it to 67108864, and otherwise it
            // is 0. Bit 0 wins when both are set. Words +52 and +56 were zeroed first.
            c.V1 = mem.ReadU16((c.A2 + 2u));
            c.V0 = c.V1 & 1u;
            if (c.V0 != 0u) {
                c.V0 = 4227858432u;
                mem.WriteU32((c.A0 + 48u), c.V0);
            } else {
                c.V0 = c.V1 & 2u;
                if (c.V0 != 0u) {
                    c.V0 = 67108864u;
                    mem.WriteU32((c.A0 + 48u), c.V0);
                } else {
                    mem.WriteU32((c.A0 + 48u), 0u);
                }
            }
            c.S1 = 2148466688u;
            c.S0 = c.S1 + 5732u;
            // The three words at object+80 start at zero. Bit 2 then sets +84 and bit 3 sets +88;
            // these two checks are independent.
            c.V0 = mem.ReadU32((c.S0 + 32u));
            c.V1 = c.V0 + 80u;
            mem.WriteU32((c.V0 + 80u), 0u);
            mem.WriteU32((c.V1 + 4u), 0u);
            mem.WriteU32((c.V1 + 8u), 0u);
            c.V0 = mem.ReadU16((c.A2 + 2u));
            c.V0 = c.V0 & 4u;
            if (c.V0 != 0u) {
                c.V0 = 4290379776u;
                mem.WriteU32((c.V1 + 4u), c.V0);
            }
            c.V0 = mem.ReadU16((c.A2 + 2u));
            c.V0 = c.V0 & 8u;
            if (c.V0 != 0u) {
                c.V0 = 4587520u;
                mem.WriteU32((c.V1 + 8u), c.V0);
            }
            c.V1 = mem.ReadU32((c.S0 + 32u));
            // Bit 0 of the object's halfword at +8 is set. The other bits are kept.
            c.V0 = mem.ReadU16((c.V1 + 8u));
            c.V0 = c.V0 | 1u;
            mem.WriteU16((c.V1 + 8u), (ushort)c.V0);
            // The record's +4 halfword goes to func_800A8648. Its result, the object, and two
            // zeros go to func_800A8DC0, whose result is kept at +36.
            c.A0 = mem.ReadU16((c.A2 + 4u));
            c.RA = 2147970888u;
            func_800A8648(c, m);
            c.A0 = c.V0;
            c.A2 = 0u;
            c.A1 = mem.ReadU32((c.S0 + 32u));
            c.A3 = c.A2;
            c.RA = 2147970908u;
            func_800A8DC0(c, m);
            c.A0 = c.V0;
            c.A1 = mem.ReadU32((c.GP + 1892u));
            c.A2 = 0u;
            mem.WriteU32((c.S0 + 36u), c.A0);
            c.RA = 2147970928u;
            // The +36 object and the word at GP+1892 are passed to func_8009F530, and its result
            // is kept at +40.
            func_8009F530(c, m);
            mem.WriteU32((c.S0 + 40u), c.V0);
            c.RA = mem.ReadU32((c.SP + 24u));
            c.V0 = 1u;
            // The active flag is set to 1 only after every object exists. Other methods test for
            // exactly 1.
            mem.WriteU32((c.S1 + 5732u), c.V0);
            c.S1 = mem.ReadU32((c.SP + 20u));
            c.S0 = mem.ReadU32((c.SP + 16u));
            c.SP = c.SP + 32u;
            return;
        }
    }
    /// <summary>
    /// Tears the effect down. While it is active and GP+1580 is not -1, it first calls
    /// func_8005E21C and may record 5 at +148. The release part runs whether or not the flag was
    /// set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80076F90(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;

        {
            c.SP = c.SP - 40u;
            c.V0 = 2148466688u;
            mem.WriteU32((c.SP + 28u), c.S1);
            c.S1 = c.V0 + 5732u;
            c.V1 = mem.ReadU32((c.V0 + 5732u));
            c.V0 = 1u;
            mem.WriteU32((c.SP + 32u), c.RA);
            mem.WriteU32((c.SP + 24u), c.S0);
            if (c.V1 == c.V0) {
                // A value of -1 at GP+1580 skips the whole inner block.
                c.V0 = (uint)(short)mem.ReadU16((c.GP + 1580u));
                c.S0 = 4294967295u;
                if (c.V0 != c.S0) {
                    c.RA = 2147971020u;
                    func_8005E21C(c, m);
                    // GP+1580 is read again after func_8005E21C. If it is now -1, func_80078208
                    // runs with the word at 2148401152-25048, the constant pair used elsewhere,
                    // and the effect's +24 pointer as its last stack argument.
                    c.V0 = (uint)(short)mem.ReadU16((c.GP + 1580u));
                    c.A3 = 1048576u;
                    if (c.V0 == c.S0) {
                        c.A3 = c.A3 | 24800u;
                        c.V0 = 2148401152u;
                        c.A0 = mem.ReadU32((c.V0 - 25048u));
                        c.V0 = 4096u;
                        c.A1 = 0u;
                        c.V1 = mem.ReadU32((c.S1 + 24u));
                        c.A2 = c.A1;
                        mem.WriteU32((c.SP + 16u), c.V0);
                        mem.WriteU32((c.SP + 20u), c.V1);
                        c.RA = 2147971076u;
                        func_80078208(c, m);
                    }
                    c.V1 = (uint)(short)mem.ReadU16((c.GP + 1576u));
                    c.V0 = 42u;
                    // The word at effect+148 gets 5 only when the signed halfword at GP+1576 is
                    // not 42.
                    if (c.V1 != c.V0) {
                        c.V0 = 5u;
                        mem.WriteU32((c.S1 + 148u), c.V0);
                    } else {
                        c.V0 = 5u;
                    }
                }
            }
            c.S1 = 2148466688u;
            c.S0 = c.S1 + 5732u;
            // Release order: the +36 object goes to func_800A3D60 and then func_800A8EB4. Both
            // slots are zeroed, and then the +32 object goes to func_800A0884.
            c.A0 = mem.ReadU32((c.S0 + 36u));
            c.RA = 2147971116u;
            func_800A3D60(c, m);
            c.A0 = mem.ReadU32((c.S0 + 36u));
            c.RA = 2147971128u;
            func_800A8EB4(c, m);
            c.A0 = mem.ReadU32((c.S0 + 32u));
            mem.WriteU32((c.S0 + 36u), 0u);
            mem.WriteU32((c.S0 + 40u), 0u);
            c.RA = 2147971144u;
            func_800A0884(c, m);
            c.RA = mem.ReadU32((c.SP + 32u));
            // Clearing the flag lets func_80076B68 take its full-setup branch next time.
            mem.WriteU32((c.S1 + 5732u), 0u);
            c.S1 = mem.ReadU32((c.SP + 28u));
            c.S0 = mem.ReadU32((c.SP + 24u));
            c.SP = c.SP + 40u;
            return;
        }
    }
    /// <summary>
    /// Per-frame update. While the effect is active and the word at 2148466688-4496 is not 1, it
    /// decides whether the phase advances, acts on the new phase, and draws a rectangle while the
    /// phase is below 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80077060(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;

        {
            c.SP = c.SP - 48u;
            c.V0 = 2148466688u;
            c.A1 = c.V0 + 5732u;
            c.A0 = mem.ReadU32((c.V0 + 5732u));
            c.V0 = 1u;
            mem.WriteU32((c.SP + 40u), c.RA);
            mem.WriteU32((c.SP + 36u), c.S1);
            mem.WriteU32((c.SP + 32u), c.S0);
            if (c.A0 == c.V0) {
                c.V0 = 2148466688u;
                c.V0 = mem.ReadU32((c.V0 - 4496u));
                if (c.V0 != c.A0) {
                    // S1 is the advance flag. Phase 1 counts the halfword at +6 down, and phases 0
                    // and 2 wait on func_800792E0.
                    c.V1 = (uint)(short)mem.ReadU16((c.A1 + 4u));
                    c.S1 = 0u;
                    if (c.V1 == c.A0) {
                        c.V0 = mem.ReadU16((c.A1 + 6u));
                        c.V0 = c.V0 - 1u;
                        mem.WriteU16((c.A1 + 6u), (ushort)c.V0);
                        // The countdown is treated as 16-bit. From 0 it wraps to 0xFFFF, bit 15
                        // shows it negative, and the phase advances. A start of 15 therefore gives
                        // 16 decrements.
                        c.V0 = c.V0 << 16;
                        if ((int)c.V0 < 0) {
                            c.S1 = 1u;
                        }
                    } else if (c.V1 == 0u || c.V1 == 2u) {
                        c.S0 = 2148466688u;
                        c.S0 = c.S0 + 5780u;
                        c.A0 = c.S0;
                        c.RA = 2147971292u;
                        // func_800792E0 steps the +48 sub-block. Its signed halfword at +18
                        // (effect+66) turning negative ends the phase.
                        func_800792E0(c, m);
                        c.V0 = (uint)(short)mem.ReadU16((c.S0 + 18u));
                        if ((int)c.V0 < 0) {
                            c.S1 = 1u;
                        }
                    }
                    c.V0 = 2148466688u;
                    c.V0 = mem.ReadU32((c.V0 - 4572u));
                    // Bit 7 of the word at 2148466688-4572 forces the phase to 2 (2148466688+5736
                    // is effect+4) and sets the advance flag. The increment below then makes it 3,
                    // which tears the effect down this frame.
                    c.V0 = c.V0 & 128u;
                    c.V1 = 2148466688u;
                    if (c.V0 != 0u) {
                        c.V0 = 2u;
                        mem.WriteU16((c.V1 + 5736u), (ushort)c.V0);
                        c.S1 = 1u;
                    }
                    c.V0 = 1u;
                    if (c.S1 == c.V0) {
                        c.V0 = 2148466688u;
                        c.S0 = c.V0 + 5732u;
                        c.V0 = mem.ReadU16((c.S0 + 4u));
                        c.V0 = c.V0 + 1u;
                        mem.WriteU16((c.S0 + 4u), (ushort)c.V0);
                        // The phase is incremented and sign-extended. Entering 2 restarts
                        // func_800791C4 with the +28 table and the +8 vector and copies the
                        // table's +20 halfword into +58. Entering 1 sets the countdown to 15.
                        c.V0 = c.V0 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        if (c.V1 == 2u) {
                            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                            c.A0 = c.S0 + 48u;
                            c.A1 = mem.ReadU32((c.S0 + 28u));
                            c.A2 = c.S0 + 8u;
                            c.RA = 2147971552u;
                            func_800791C4(c, m);
                            c.V0 = mem.ReadU32((c.S0 + 28u));
                            c.V0 = mem.ReadU16((c.V0 + 20u));
                            mem.WriteU16((c.S0 + 58u), (ushort)c.V0);
                        } else if (c.V1 == c.S1) {
                            c.V1 = (uint)(short)mem.ReadU16((c.GP + 1580u));
                            c.V0 = 15u;
                            mem.WriteU16((c.S0 + 6u), (ushort)c.V0);
                            c.V0 = 4294967295u;
                            if (c.V1 == c.V0) {
                                c.A1 = 0u;
                                c.A2 = c.A1;
                                c.A3 = 1048576u;
                                c.A3 = c.A3 | 24800u;
                                c.V0 = 2148401152u;
                                c.A0 = mem.ReadU32((c.V0 - 25132u));
                                c.V1 = mem.ReadU32((c.S0 + 24u));
                                c.V0 = 4096u;
                                mem.WriteU32((c.SP + 16u), c.V0);
                                mem.WriteU32((c.SP + 20u), c.V1);
                                c.RA = 2147971528u;
                                func_80078208(c, m);
                            }
                        } else if (c.V1 == 3u) {
                            c.RA = 2147971580u;
                            func_80076F90(c, m);
                        }
                    }
                    c.V0 = 2148466688u;
                    c.A3 = c.V0 + 5732u;
                    c.V0 = (uint)(short)mem.ReadU16((c.A3 + 4u));
                    // The phase is reread because the steps above may have changed or cleared it;
                    // drawing happens only for phases 0–2.
                    c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                    c.A1 = c.SP + 24u;
                    if (c.V0 != 0u) {
                        c.V0 = (uint)(short)mem.ReadU16((c.GP + 720u));
                        c.V1 = (uint)(short)mem.ReadU16((c.A3 + 78u));
                        // Halfwords at GP+720 and GP+722 are scaled by the halfword at +78, with
                        // 4096 as 1.0 (the >>12). For example, 64 with scale 2048 gives 32.
                        var tmp_p0 = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)(tmp_p0);
                        c.HI = (uint)((tmp_p0) >> 32);
                        c.T1 = c.LO;
                        c.V0 = (uint)(short)mem.ReadU16((c.GP + 722u));
                        var tmp_p1 = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)(tmp_p1);
                        c.HI = (uint)((tmp_p1) >> 32);
                        c.A0 = mem.ReadU32((c.GP + 1892u));
                        c.V1 = (uint)((int)c.T1 >> 12);
                        mem.WriteU16((c.SP + 28u), (ushort)c.V1);
                        // Each size is halved by a signed >>17 of its upper-shifted 16 bits and
                        // subtracted from the centre at +70/+74. This gives the top-left corner at
                        // SP+24/26, with the width and height at SP+28/30.
                        c.V1 = c.V1 << 16;
                        c.V1 = (uint)((int)c.V1 >> 17);
                        c.V0 = c.LO;
                        c.A2 = (uint)((int)c.V0 >> 12);
                        mem.WriteU16((c.SP + 30u), (ushort)c.A2);
                        c.V0 = (uint)(short)mem.ReadU16((c.A3 + 70u));
                        c.A2 = c.A2 << 16;
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU16((c.SP + 24u), (ushort)c.V0);
                        c.V0 = (uint)(short)mem.ReadU16((c.A3 + 74u));
                        c.A2 = (uint)((int)c.A2 >> 17);
                        c.V0 = c.V0 - c.A2;
                        mem.WriteU16((c.SP + 26u), (ushort)c.V0);
                        c.RA = 2147971708u;
                        // func_8009EC80 receives the word at GP+1892, the rectangle at SP+24, and
                        // half the height, which A2 still holds. Afterwards the word at
                        // (GP+1896)+12 is set to 1.
                        func_8009EC80(c, m);
                        c.V1 = mem.ReadU32((c.GP + 1896u));
                        c.V0 = 1u;
                        mem.WriteU32((c.V1 + 12u), c.V0);
                    }
                }
            }
            c.RA = mem.ReadU32((c.SP + 40u));
            c.S1 = mem.ReadU32((c.SP + 36u));
            c.S0 = mem.ReadU32((c.SP + 32u));
            c.SP = c.SP + 48u;
            return;
        }
    }
    /// <summary>
    /// Builds an item for id A0 from several tables, then places it through func_8005DE00 and the
    /// positioning calls. Nothing is placed when func_8005DE00 returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007729C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;

        {
            c.SP = c.SP - 40u;
            mem.WriteU32((c.SP + 24u), c.S0);
            c.S0 = c.A0;
            // The *20 index into the table at 2148401152-24760 again; its byte at +5, times 2,
            // picks a signed halfword from the table at 2148401152-23692.
            c.V1 = c.S0 << 2;
            c.V1 = c.V1 + c.S0;
            c.V1 = c.V1 << 2;
            c.V0 = 2148401152u;
            c.V0 = c.V0 - 24760u;
            c.V1 = c.V1 + c.V0;
            c.A0 = 2148401152u;
            c.A0 = c.A0 - 23692u;
            mem.WriteU32((c.SP + 32u), c.RA);
            mem.WriteU32((c.SP + 28u), c.S1);
            c.V0 = mem.ReadU8((c.V1 + 5u));
            c.V1 = 2148401152u;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            c.A0 = mem.ReadU32((c.GP + 1896u));
            c.V1 = c.V1 - 10420u;
            // The object at GP+1896 supplies its +20 word (A3) and its +8 word, an index into
            // 12-byte records at 2148401152-10420. For example, index 2 gives offset 24.
            c.A3 = mem.ReadU32((c.A0 + 20u));
            c.A0 = mem.ReadU32((c.A0 + 8u));
            c.A2 = (uint)(short)mem.ReadU16((c.V0));
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = mem.ReadU16((c.V0 + 8u));
            c.A1 = (uint)(short)mem.ReadU16((c.V0 + 10u));
            // A0 is the record's +8 halfword plus 25, truncated back to a signed 16-bit value; A1
            // is its signed +10 halfword.
            c.A0 = c.A0 + 25u;
            c.A0 = c.A0 << 16;
            c.A0 = (uint)((int)c.A0 >> 16);
            c.RA = 2147971868u;
            func_80077788(c, m);
            c.A0 = c.S0;
            c.A1 = 0u;
            c.S0 = c.V0;
            c.RA = 2147971884u;
            // The pointer from func_80077788 is kept in S0 while func_8005DE00(id, 0) runs. A zero
            // result skips placement.
            func_8005DE00(c, m);
            c.S1 = c.V0;
            if (c.S1 != 0u) {
                // func_80078FF4 and func_80079050 each take S1 and a pair of halfwords from the
                // func_80077788 result (+16/+24, then +18/+26). Their results are sign-extended to
                // 16 bits as the first two arguments.
                c.A1 = (uint)(short)mem.ReadU16((c.S0 + 16u));
                c.A2 = (uint)(short)mem.ReadU16((c.S0 + 24u));
                c.A0 = c.S1;
                c.RA = 2147971912u;
                func_80078FF4(c, m);
                c.A0 = c.S1;
                c.A1 = (uint)(short)mem.ReadU16((c.S0 + 18u));
                c.A2 = (uint)(short)mem.ReadU16((c.S0 + 26u));
                c.S0 = c.V0;
                c.RA = 2147971932u;
                func_80079050(c, m);
                c.S0 = c.S0 << 16;
                c.A0 = (uint)((int)c.S0 >> 16);
                c.V0 = c.V0 << 16;
                // func_80078A78 also gets the GP+1896 object's +20 word, S1, and the word at
                // GP+1504 as a stack argument.
                c.A2 = mem.ReadU32((c.GP + 1896u));
                c.V1 = mem.ReadU32((c.GP + 1504u));
                c.A1 = (uint)((int)c.V0 >> 16);
                mem.WriteU32((c.SP + 16u), c.V1);
                c.A2 = mem.ReadU32((c.A2 + 20u));
                c.A3 = c.S1;
                c.RA = 2147971972u;
                func_80078A78(c, m);
            }
            c.RA = mem.ReadU32((c.SP + 32u));
            c.S1 = mem.ReadU32((c.SP + 28u));
            c.S0 = mem.ReadU32((c.SP + 24u));
            c.SP = c.SP + 40u;
            return;
        }
    }
}
