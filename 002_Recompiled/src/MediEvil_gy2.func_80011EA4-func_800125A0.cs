/*
 * Per-update handlers that read a shared record through the word at offset 164 from a fixed base,
 * and the records linked from it through offsets 144 and 56. func_80011EA4 and func_800122B4
 * advance a counter at +28 toward a limit at +32. They add the results of three func_8005AF44
 * calls into 16.16 values at +36, +40 and +44, and make four jittered func_80029338 calls. Once
 * the limit is reached they write a state code to halfword +4 and run follow-up steps.
 * func_80011F68 and func_8001203C_gy2 only work after S0, S1, S2 and the 112-byte frame of
 * func_80011EA4 are in place; the other methods test status fields before calling into
 * MediEvil_game.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;
using ZalriVel.Runtime;

namespace Recompiled;

public static partial class MediEvil_gy2 {
    /// <summary>
    /// Loads S0 from [[base+164]+144] and S1 from [[S0+56]+144], then picks a path by comparing the
    /// counter and the limit of S0. It returns V0 = 0 and pops its 112-byte frame, whose slots
    /// SP+104 down to SP+88 hold RA, S3, S2, S1 and S0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011EA4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The register slots reserved here must be restored from the same offsets at exit, and
        // func_8001203C_gy2 restores from this same layout.
        c.SP = c.SP - 112u;
        mem.WriteU32(c.SP + 100u, c.S3);
        c.S3 = 528482304u;
        c.A0 = mem.ReadU32(c.S3 + 164u);
        mem.WriteU32(c.SP + 104u, c.RA);
        mem.WriteU32(c.SP + 96u, c.S2);
        mem.WriteU32(c.SP + 92u, c.S1);
        mem.WriteU32(c.SP + 88u, c.S0);
        c.S0 = mem.ReadU32(c.A0 + 144u);
        c.A3 = mem.ReadU32(c.S0 + 28u);
        c.A2 = mem.ReadU32(c.S0 + 32u);
        c.V0 = mem.ReadU32(c.S0 + 56u);
        // V1 is 1 only while the counter at S0+28 is below the limit at S0+32, compared as signed;
        // for example 3 < 8 takes the else path and 8 < 8 takes this first one.
        c.V1 = (uint)((int)c.A3 < (int)c.A2 ? 1 : 0);
        c.S1 = mem.ReadU32(c.V0 + 144u);
        if (c.V1 == 0u) {
            c.V0 = 240u;
            mem.WriteU16(c.S0 + 4u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 2u);
            c.A1 = 240u;
            // The byte at +88 of the record at [A0+116] is cleared only when the signed halfword
            // at S0+2 already equals 240.
            if (c.V0 == c.A1) {
                c.V0 = mem.ReadU32(c.A0 + 116u);
                mem.WriteU8(c.V0 + 88u, (byte)0);
            }
            c.A0 = mem.ReadU32(c.S3 + 164u);
            c.V0 = mem.ReadU32(c.A0 + 116u);
            // The signed byte at +92 of that record picks the branch: 16 runs the reset below, and
            // any other value runs the func_800A4880 path.
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
            c.V0 = 16u;
            if (c.V1 == c.V0) {
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 2u);
                mem.WriteU16(c.S0 + 4u, (ushort)0);
                // The halfword at S0+4 is cleared in either case, but the reset itself runs only
                // when S0+2 is zero.
                if (c.V0 == 0u) {
                    c.RA = 2147557564u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.A0 = 4u;
                    c.A1 = 1u;
                    // V0 & 1023 plus 1537 adds 1537..2560 to the halfword at S1+6, wrapped to
                    // 0..4095. For example, 100 with S1+6 = 3000 gives 4637 & 4095 = 542, which is
                    // stored to S0+6.
                    c.V0 = c.V0 & 1023u;
                    c.V1 = mem.ReadU16(c.S1 + 6u);
                    c.V0 = c.V0 + 1537u;
                    // The word at S0+60 is cleared and the word at S1+60 is set to 1 before
                    // func_80046D74 runs with A0 = 4 and A1 = 1.
                    mem.WriteU32(c.S0 + 60u, 0u);
                    c.V1 = c.V1 + c.V0;
                    c.V1 = c.V1 & 4095u;
                    c.V0 = c.A1;
                    mem.WriteU16(c.S0 + 6u, (ushort)c.V1);
                    mem.WriteU32(c.S1 + 60u, c.V0);
                    c.RA = 2147557612u;
                    MediEvil_game.func_80046D74(c, m);
                }
            } else {
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 2u);
                // A0 becomes the record pointer plus 16 before the test, so func_800A4880 receives
                // that address. A1 still holds 240 from above.
                c.A0 = c.A0 + 16u;
                if (c.V0 == c.A1) {
                    c.A1 = c.SP + 16u;
                    c.A2 = c.SP + 24u;
                    c.V0 = 30u;
                    // Three halfwords 0, 0, 30 are built at SP+16 as input, and SP+24 is given as
                    // the output area. The three words read back from SP+24..32 are added to the
                    // words at +36, +40 and +44 of the record.
                    mem.WriteU16(c.SP + 16u, (ushort)0);
                    mem.WriteU16(c.SP + 18u, (ushort)0);
                    mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                    c.RA = 2147557664u;
                    MediEvil_game.func_800A4880(c, m);
                    c.A3 = 0u;
                    c.V0 = mem.ReadU32(c.S3 + 164u);
                    c.A0 = mem.ReadU32(c.SP + 24u);
                    c.A1 = mem.ReadU32(c.SP + 28u);
                    c.V1 = mem.ReadU32(c.V0 + 36u);
                    c.A2 = mem.ReadU32(c.SP + 32u);
                    c.A0 = c.V1 + c.A0;
                    c.V1 = mem.ReadU32(c.V0 + 40u);
                    c.V0 = mem.ReadU32(c.V0 + 44u);
                    c.A1 = c.V1 + c.A1;
                    c.A2 = c.V0 + c.A2;
                    c.RA = 2147557712u;
                    // This call passes A3 = 0, while the counter path passes 1.
                    MediEvil_game.func_800485EC(c, m);
                }
            }
        } else {
            // Counter below the limit. Each func_8005AF44 call gets A0 = 3, one of the words at
            // S0+12, +16 or +20 as A1, and the limit and counter in A2 and A3. The V0 left by each
            // call is added into S0+36, +40 and +44 in turn.
            c.V0 = 240u;
            c.A0 = 3u;
            c.A1 = mem.ReadU32(c.S0 + 12u);
            c.S2 = 0u;
            c.RA = 2147557112u;
            MediEvil_game.func_8005AF44(c, m);
            c.A0 = 3u;
            c.A1 = mem.ReadU32(c.S0 + 16u);
            c.A2 = mem.ReadU32(c.S0 + 32u);
            c.V1 = mem.ReadU32(c.S0 + 36u);
            c.A3 = mem.ReadU32(c.S0 + 28u);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.S0 + 36u, c.V1);
            c.RA = 2147557144u;
            MediEvil_game.func_8005AF44(c, m);
            c.A0 = 3u;
            c.A1 = mem.ReadU32(c.S0 + 20u);
            c.A2 = mem.ReadU32(c.S0 + 32u);
            c.V1 = mem.ReadU32(c.S0 + 40u);
            c.A3 = mem.ReadU32(c.S0 + 28u);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.S0 + 40u, c.V1);
            c.RA = 2147557176u;
            MediEvil_game.func_8005AF44(c, m);
            c.A3 = 1u;
            // Only the upper 16 bits of the three sums are passed on: the halfwords at +38 and
            // +42, and an arithmetic shift by 16 for +44. For example, 0x00038000 passes 3.
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 38u);
            c.V1 = mem.ReadU32(c.S0 + 44u);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 42u);
            c.V1 = c.V1 + c.V0;
            c.A2 = (uint)((int)c.V1 >> 16);
            mem.WriteU32(c.S0 + 44u, c.V1);
            c.RA = 2147557208u;
            MediEvil_game.func_800485EC(c, m);
            // The counter goes up after the update, and S1 is set to the fixed base so the loop
            // can reread the record.
            c.V0 = mem.ReadU32(c.S0 + 28u);
            c.S1 = c.S3;
            c.V0 = c.V0 + 1u;
            mem.WriteU32(c.S0 + 28u, c.V0);
            // The loop runs exactly four times: S2 counts 1, 2, 3, 4 and the loop stops once its
            // sign-extended low 16 bits reach 4. Interrupts are polled at the start of each pass.
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 2147557232u;
                MediEvil_game.func_800A43B8(c, m);
                // Each coordinate is the matching word at +36, +40 or +44 of the record at
                // [S1+164], plus (V0 & 127) - 63, an offset from -63 to 64. For example, V0 & 127
                // = 10 gives -53.
                c.V1 = mem.ReadU32(c.S1 + 164u);
                c.V0 = c.V0 & 127u;
                c.V1 = mem.ReadU32(c.V1 + 36u);
                c.V0 = c.V0 - 63u;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.SP + 40u, c.V1);
                c.RA = 2147557260u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 164u);
                c.V0 = c.V0 & 127u;
                c.V1 = mem.ReadU32(c.V1 + 40u);
                c.V0 = c.V0 - 63u;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.SP + 44u, c.V1);
                c.RA = 2147557288u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 164u);
                c.V0 = c.V0 & 127u;
                c.V1 = mem.ReadU32(c.V1 + 44u);
                c.V0 = c.V0 - 63u;
                mem.WriteU32(c.SP + 64u, 0u);
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.SP + 48u, c.V1);
                c.RA = 2147557320u;
                MediEvil_game.func_800A43B8(c, m);
                // The word at SP+68 is (V0 & 7) + 2 shifted left 16, so 2..9 lands in the upper
                // half; for example, 5 gives 327680. SP+64 and SP+72 stay zero.
                c.V0 = c.V0 & 7u;
                c.V0 = c.V0 + 2u;
                c.V0 = c.V0 << 16;
                mem.WriteU32(c.SP + 68u, c.V0);
                c.V0 = 127u;
                mem.WriteU32(c.SP + 72u, 0u);
                // Byte SP+56 is fixed at 127, SP+57 gets the fade value computed below, and SP+58
                // is set to 0.
                mem.WriteU8(c.SP + 56u, (byte)c.V0);
                c.V1 = mem.ReadU32(c.S0 + 28u);
                c.A0 = mem.ReadU32(c.S0 + 32u);
                // This computes 3 * counter / 2, rounded toward zero by adding the sign bit before
                // the arithmetic shift, and subtracts it from the limit.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                c.V1 = c.A0 - c.V0;
                // A negative difference clamps the byte to 0; otherwise the byte is difference *
                // 127 / limit. For example, counter 4 and limit 10 give 6, then 10 - 6 = 4, then
                // 508 / 10 = 50.
                if ((int)c.V1 < 0) {
                    c.V0 = 0u;
                } else {
                    c.V0 = c.V1 << 7;
                    c.V0 = c.V0 - c.V1;
                    if (c.A0 != 0u) {
                        // The int.MinValue / -1 case is set by hand because C# would throw
                        // OverflowException on it; it gives quotient 0x80000000 and remainder 0. A
                        // zero limit skips the division.
                        if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                }
                // func_80029338 receives the coordinate words at SP+40, the words at SP+64 and the
                // bytes at SP+56, with A3 = 1.
                c.A0 = c.SP + 40u;
                c.A1 = c.SP + 64u;
                c.A2 = c.SP + 56u;
                c.A3 = 1u;
                mem.WriteU8(c.SP + 57u, (byte)c.V0);
                mem.WriteU8(c.SP + 58u, (byte)0);
                c.RA = 2147557440u;
                MediEvil_game.func_80029338(c, m);
                c.V0 = c.S2 + 1u;
                c.S2 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
            } while (c.V0 != 0u);
        }
        // The saved registers are restored from their entry slots, and V0 = 0 is the return value.
        c.RA = mem.ReadU32(c.SP + 104u);
        c.S3 = mem.ReadU32(c.SP + 100u);
        c.S2 = mem.ReadU32(c.SP + 96u);
        c.S1 = mem.ReadU32(c.SP + 92u);
        c.S0 = mem.ReadU32(c.SP + 88u);
        c.V0 = 0u;
        c.SP = c.SP + 112u;
    }

    /// <summary>
    /// Runs a single pass of func_80011EA4's loop body, from the first func_800A43B8 call through
    /// func_80029338. It writes SP+40..72 and bytes SP+56..57 but leaves SP+58 unwritten. It needs
    /// S1 to hold the fixed base, S0 the record and SP the 112-byte frame, and it neither builds
    /// nor pops a frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80011F68(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.RA = 2147557232u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S1 + 164u);
        c.V0 = c.V0 & 127u;
        c.V1 = mem.ReadU32(c.V1 + 36u);
        c.V0 = c.V0 - 63u;
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + 40u, c.V1);
        c.RA = 2147557260u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S1 + 164u);
        c.V0 = c.V0 & 127u;
        c.V1 = mem.ReadU32(c.V1 + 40u);
        c.V0 = c.V0 - 63u;
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + 44u, c.V1);
        c.RA = 2147557288u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S1 + 164u);
        c.V0 = c.V0 & 127u;
        c.V1 = mem.ReadU32(c.V1 + 44u);
        c.V0 = c.V0 - 63u;
        mem.WriteU32(c.SP + 64u, 0u);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.SP + 48u, c.V1);
        c.RA = 2147557320u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 7u;
        c.V0 = c.V0 + 2u;
        c.V0 = c.V0 << 16;
        mem.WriteU32(c.SP + 68u, c.V0);
        c.V0 = 127u;
        mem.WriteU32(c.SP + 72u, 0u);
        mem.WriteU8(c.SP + 56u, (byte)c.V0);
        // The byte for SP+57 uses the same fade formula as in func_80011EA4's loop, taken from the
        // counter and limit of S0.
        c.V1 = mem.ReadU32(c.S0 + 28u);
        c.A0 = mem.ReadU32(c.S0 + 32u);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 >> 31;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V1 = c.A0 - c.V0;
        if ((int)c.V1 < 0) {
            c.V0 = 0u;
        } else {
            c.V0 = c.V1 << 7;
            c.V0 = c.V0 - c.V1;
            if (c.A0 != 0u) {
                if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.V0 = c.LO;
        }
        c.A0 = c.SP + 40u;
        c.A1 = c.SP + 64u;
        c.A2 = c.SP + 56u;
        c.A3 = 1u;
        mem.WriteU8(c.SP + 57u, (byte)c.V0);
        c.RA = 2147557440u;
        MediEvil_game.func_80029338(c, m);
    }

    /// <summary>
    /// Clears byte SP+58 and increments S2. While the sign-extended count is below 4 it runs
    /// func_80011F68 once and returns immediately. At 4 it restores RA, S3, S2, S1 and S0 from the
    /// func_80011EA4 frame layout, sets V0 = 0 and pops 112 bytes, so S2 must hold the pass count
    /// on entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001203C_gy2(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        mem.WriteU8(c.SP + 58u, (byte)0);
        c.V0 = c.S2 + 1u;
        c.S2 = c.V0;
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
        if (c.V0 != 0u) {
            func_80011F68(c, m);
            return;
        }
        c.RA = mem.ReadU32(c.SP + 104u);
        c.S3 = mem.ReadU32(c.SP + 100u);
        c.S2 = mem.ReadU32(c.SP + 96u);
        c.S1 = mem.ReadU32(c.SP + 92u);
        c.S0 = mem.ReadU32(c.SP + 88u);
        c.V0 = 0u;
        c.SP = c.SP + 112u;
    }

    /// <summary>
    /// Loads S0 from [[base+164]+144] and A1 from [[S0+56]+144]. It then requires, in this order:
    /// word S0+52 = 1, signed halfword S0+2 = 240, signed byte +92 of the base record = 11,
    /// halfword A1+2 = 240, and signed byte +92 of the record at S0+56 = 11. Only then does it run
    /// the call sequence and store a flag byte. It returns V0 = 0 from a 40-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012170(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 40u;
        mem.WriteU32(c.SP + 32u, c.RA);
        mem.WriteU32(c.SP + 28u, c.S1);
        mem.WriteU32(c.SP + 24u, c.S0);
        c.S0 = mem.ReadU32(c.V0 + 144u);
        c.V0 = 2148466688u;
        c.V1 = mem.ReadU32(c.S0 + 56u);
        c.V0 = mem.ReadU8(c.V0 - 5816u);
        c.A1 = mem.ReadU32(c.V1 + 144u);
        c.V0 = 11u;
        if (c.V0 != 0u) {
        }
        c.S1 = mem.ReadU32(c.S0 + 52u);
        c.V0 = 1u;
        if (c.S1 == c.V0) {
            c.V0 = 240u;
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 2u);
            c.V0 = 528482304u;
            if (c.A0 == 240u) {
                c.V0 = mem.ReadU32(c.V0 + 164u);
                c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
                c.V0 = 11u;
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 + 2u);
                    // A0 still holds the 240 read from S0+2, so this test checks the linked
                    // record's halfword against that same value.
                    if (c.V0 == c.A0) {
                        c.V0 = mem.ReadU32(c.S0 + 56u);
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 92u);
                        c.A0 = 12u;
                        // V1 still holds the 11 from the base record, so both status bytes must
                        // equal 11.
                        if (c.V0 == c.V1) {
                            c.A1 = 1u;
                            c.RA = 2147557920u;
                            // func_80046D74(12, 1) runs both before and after func_80047F60, which
                            // receives the record pointer from S0+56.
                            MediEvil_game.func_80046D74(c, m);
                            c.A0 = mem.ReadU32(c.S0 + 56u);
                            c.RA = 2147557932u;
                            MediEvil_game.func_80047F60(c, m);
                            c.A0 = 12u;
                            c.A1 = 1u;
                            c.RA = 2147557944u;
                            MediEvil_game.func_80046D74(c, m);
                            c.RA = 2147557952u;
                            MediEvil_game.func_80047F98(c, m);
                            c.A0 = 158u;
                            c.A1 = 0u;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            // The word at SP+16 in this frame is zeroed just before func_80066E28
                            // runs with A0 = 158 and A1, A2 and A3 all zero.
                            mem.WriteU32(c.SP + 16u, 0u);
                            c.RA = 2147557976u;
                            MediEvil_game.func_80066E28(c, m);
                            c.V0 = 2148466688u;
                            // S1 holds 1 here because of the +52 check, and that 1 is stored as
                            // the byte.
                            mem.WriteU8(c.V0 - 5823u, (byte)c.S1);
                        }
                    }
                }
            }
        } else {
            c.V0 = 240u;
        }
        c.RA = mem.ReadU32(c.SP + 32u);
        c.S1 = mem.ReadU32(c.SP + 28u);
        c.S0 = mem.ReadU32(c.SP + 24u);
        c.V0 = 0u;
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Tests bit 15 of the halfword at +98 of the base record through a signed compare; for
    /// example, 0x8001 reads as negative. When the bit is set, it calls func_8004E730 with A0 =
    /// 45422, A1 = 32768 and A2 = 0, and it always returns V0 = 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80012278_gy2(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 98u);
        c.A0 = 45422u;
        if ((int)c.V0 < 0) {
            c.A1 = 32768u;
            c.A2 = 0u;
            c.RA = 2147558052u;
            MediEvil_game.func_8004E730(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Sets up like func_80011EA4 but uses an 80-byte frame, with RA, S2, S1 and S0 at SP+76..64,
    /// and keeps the fixed base in S1. While the counter is below the limit it runs the
    /// accumulate-and-four-calls update. Once the counter reaches the limit, it checks the linked
    /// record and steps a wrapped value at S0+6.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800122B4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 80u;
        mem.WriteU32(c.SP + 68u, c.S1);
        c.S1 = 528482304u;
        c.V0 = mem.ReadU32(c.S1 + 164u);
        mem.WriteU32(c.SP + 76u, c.RA);
        mem.WriteU32(c.SP + 72u, c.S2);
        mem.WriteU32(c.SP + 64u, c.S0);
        c.S0 = mem.ReadU32(c.V0 + 144u);
        c.A3 = mem.ReadU32(c.S0 + 28u);
        c.A2 = mem.ReadU32(c.S0 + 32u);
        c.V1 = mem.ReadU32(c.S0 + 56u);
        c.V0 = (uint)((int)c.A3 < (int)c.A2 ? 1 : 0);
        c.A0 = mem.ReadU32(c.V1 + 144u);
        // These are the same three accumulations and the same func_800485EC call as in
        // func_80011EA4. The loop below uses this smaller frame: coordinates at SP+16..24, words
        // at SP+40..48 and bytes at SP+32..34.
        if (c.V0 != 0u) {
            c.V0 = 4u;
            c.A1 = mem.ReadU32(c.S0 + 12u);
            c.A0 = 3u;
            c.RA = 2147558144u;
            MediEvil_game.func_8005AF44(c, m);
            c.A0 = 3u;
            c.A1 = mem.ReadU32(c.S0 + 16u);
            c.A2 = mem.ReadU32(c.S0 + 32u);
            c.V1 = mem.ReadU32(c.S0 + 36u);
            c.A3 = mem.ReadU32(c.S0 + 28u);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.S0 + 36u, c.V1);
            c.RA = 2147558176u;
            MediEvil_game.func_8005AF44(c, m);
            c.A0 = 3u;
            c.A1 = mem.ReadU32(c.S0 + 20u);
            c.A2 = mem.ReadU32(c.S0 + 32u);
            c.V1 = mem.ReadU32(c.S0 + 40u);
            c.A3 = mem.ReadU32(c.S0 + 28u);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32(c.S0 + 40u, c.V1);
            c.RA = 2147558208u;
            MediEvil_game.func_8005AF44(c, m);
            c.A3 = 1u;
            c.A0 = (uint)(short)mem.ReadU16(c.S0 + 38u);
            c.V1 = mem.ReadU32(c.S0 + 44u);
            c.A1 = (uint)(short)mem.ReadU16(c.S0 + 42u);
            c.V1 = c.V1 + c.V0;
            c.A2 = (uint)((int)c.V1 >> 16);
            mem.WriteU32(c.S0 + 44u, c.V1);
            c.RA = 2147558240u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = mem.ReadU32(c.S0 + 28u);
            c.S2 = 0u;
            c.V0 = c.V0 + 1u;
            mem.WriteU32(c.S0 + 28u, c.V0);
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 2147558264u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 164u);
                c.V0 = c.V0 & 127u;
                c.V1 = mem.ReadU32(c.V1 + 36u);
                c.V0 = c.V0 - 63u;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.SP + 16u, c.V1);
                c.RA = 2147558292u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 164u);
                c.V0 = c.V0 & 127u;
                c.V1 = mem.ReadU32(c.V1 + 40u);
                c.V0 = c.V0 - 63u;
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.SP + 20u, c.V1);
                c.RA = 2147558320u;
                MediEvil_game.func_800A43B8(c, m);
                c.V1 = mem.ReadU32(c.S1 + 164u);
                c.V0 = c.V0 & 127u;
                c.V1 = mem.ReadU32(c.V1 + 44u);
                c.V0 = c.V0 - 63u;
                mem.WriteU32(c.SP + 40u, 0u);
                c.V1 = c.V1 + c.V0;
                mem.WriteU32(c.SP + 24u, c.V1);
                c.RA = 2147558352u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 7u;
                c.V0 = c.V0 + 2u;
                c.V0 = c.V0 << 16;
                mem.WriteU32(c.SP + 44u, c.V0);
                c.V0 = 127u;
                mem.WriteU32(c.SP + 48u, 0u);
                mem.WriteU8(c.SP + 32u, (byte)c.V0);
                c.V1 = mem.ReadU32(c.S0 + 28u);
                c.A0 = mem.ReadU32(c.S0 + 32u);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = c.V0 >> 31;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 1);
                c.V1 = c.A0 - c.V0;
                if ((int)c.V1 < 0) {
                    c.V0 = 0u;
                } else {
                    c.V0 = c.V1 << 7;
                    c.V0 = c.V0 - c.V1;
                    if (c.A0 != 0u) {
                        if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                }
                c.A0 = c.SP + 16u;
                c.A1 = c.SP + 40u;
                c.A2 = c.SP + 32u;
                c.A3 = 1u;
                mem.WriteU8(c.SP + 33u, (byte)c.V0);
                mem.WriteU8(c.SP + 34u, (byte)0);
                c.RA = 2147558472u;
                MediEvil_game.func_80029338(c, m);
                c.V0 = c.S2 + 1u;
                c.S2 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
            } while (c.V0 != 0u);
            // The counter is checked again after the increment. If this step brought it to the
            // limit (for example 7 becoming 8 with limit 8), the halfword at S0+4 is set to 208 at
            // once.
            c.V0 = mem.ReadU32(c.S0 + 28u);
            c.V1 = mem.ReadU32(c.S0 + 32u);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 208u;
                mem.WriteU16(c.S0 + 4u, (ushort)c.V0);
            } else {
                c.V0 = 208u;
            }
        } else {
            // aligned becomes true only if all four checks pass: the signed byte +92 of the record
            // at S0+56 is 4, the halfword at +2 of its linked record A0 is 208, that record's
            // counter equals its limit, and the word at S0+60 is 1.
            c.V0 = 4u;
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 92u);
            bool aligned = false;
            if (c.V1 == c.V0) {
                c.V1 = (uint)(short)mem.ReadU16(c.A0 + 2u);
                c.V0 = 208u;
                if (c.V1 == c.V0) {
                    c.V1 = mem.ReadU32(c.A0 + 28u);
                    c.V0 = mem.ReadU32(c.A0 + 32u);
                    if (c.V1 == c.V0) {
                        c.V1 = mem.ReadU32(c.S0 + 60u);
                        c.V0 = 1u;
                        aligned = c.V1 == c.V0;
                    }
                }
            }
            // On success, halfword +4 is cleared and func_80046D74(5, 1) runs only if S0+2 is
            // zero; on failure, +4 is set to 208.
            if (aligned) {
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 2u);
                mem.WriteU16(c.S0 + 4u, (ushort)0);
                if (c.V0 == 0u) {
                    c.A0 = 5u;
                    c.A1 = 1u;
                    c.RA = 2147558628u;
                    MediEvil_game.func_80046D74(c, m);
                }
            } else {
                c.V0 = 208u;
                mem.WriteU16(c.S0 + 4u, (ushort)c.V0);
            }
            // In either case, S0+6 plus 1024, wrapped to 0..4095, is stored at +66 of the record
            // at [base record+128]; for example, 3500 gives 428. Bit 17 (131072) of that record's
            // first word is then set.
            c.V1 = 528482304u;
            c.V0 = mem.ReadU16(c.S0 + 6u);
            c.A1 = mem.ReadU32(c.V1 + 164u);
            c.V0 = c.V0 + 1024u;
            c.V1 = mem.ReadU32(c.A1 + 128u);
            c.V0 = c.V0 & 4095u;
            mem.WriteU16(c.V1 + 66u, (ushort)c.V0);
            c.A0 = mem.ReadU32(c.A1 + 128u);
            c.A3 = 1u;
            c.V0 = mem.ReadU32(c.A0);
            c.V1 = 131072u;
            c.V0 = c.V0 | c.V1;
            c.V1 = 2148401152u;
            c.V1 = c.V1 + 4576u;
            mem.WriteU32(c.A0, c.V0);
            // S0+6 & 4095 indexes a table of 4-byte entries at a fixed location, and two signed
            // halfwords are read from the chosen entry.
            c.V0 = mem.ReadU16(c.S0 + 6u);
            c.A1 = mem.ReadU32(c.A1 + 40u);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)mem.ReadU16(c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2u);
            // Each halfword is scaled by 31 and shifted arithmetically by 7, then offset: A0 =
            // (h0*31 >> 7) + 17870 and A2 = (h1*31 >> 7) + 7007. For example, h0 = 1280 gives 310,
            // so A0 = 18180. A1 is the word at +40 of the base record.
            c.A0 = c.V1 << 5;
            c.A0 = c.A0 - c.V1;
            c.A0 = (uint)((int)c.A0 >> 7);
            c.A0 = c.A0 + 17870u;
            c.A2 = c.V0 << 5;
            c.A2 = c.A2 - c.V0;
            c.A2 = (uint)((int)c.A2 >> 7);
            c.A2 = c.A2 + 7007u;
            c.RA = 2147558764u;
            MediEvil_game.func_800485EC(c, m);
            // S0+6 advances by the step halfword at S0+8, wrapped to 0..4095; for example, 4000 +
            // 200 gives 104, so the next call reads a different entry.
            c.V0 = mem.ReadU16(c.S0 + 6u);
            c.V1 = mem.ReadU16(c.S0 + 8u);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 & 4095u;
            mem.WriteU16(c.S0 + 6u, (ushort)c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 76u);
        c.S2 = mem.ReadU32(c.SP + 72u);
        c.S1 = mem.ReadU32(c.SP + 68u);
        c.S0 = mem.ReadU32(c.SP + 64u);
        c.V0 = 0u;
        c.SP = c.SP + 80u;
    }

    /// <summary>
    /// Follows the pointer stored at a fixed location, and calls func_80048548 with A0 = 157 and A1
    /// = 1 if the halfword it points to equals 1. func_80047210 then runs in every case, with A0
    /// still 157 and A1 left as it is. The 24-byte frame only keeps RA, and V0 is not set here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800125A0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = mem.ReadU32(c.V0 - 9432u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16u, c.RA);
        c.V1 = mem.ReadU16(c.V0);
        c.V0 = 1u;
        c.A0 = 157u;
        if (c.V1 == c.V0) {
            c.A1 = c.V0;
            c.RA = 2147558856u;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = 2147558864u;
        MediEvil_game.func_80047210(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
