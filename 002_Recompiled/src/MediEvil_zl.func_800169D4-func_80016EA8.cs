/*
 * Each method here runs one game routine against the emulated register set in CpuContext and the
 * byte-addressed memory behind IMemory. Most of the work goes through a record whose address is
 * stored at offset 164 from the fixed base 528482304. func_800169D4 reduces a field in fourteen
 * records chosen through a table. func_80016AAC picks follow-up calls from a small tagged
 * structure. func_80016B88 uses a byte of the record to select one action from a jump table. The
 * standalone func_80016BE4, func_80016E18, func_80016E90 and func_80016EA8 repeat four of those
 * actions and expect the 56-byte stack frame and the S2 value that func_80016B88 sets up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;
// ai

public static unsafe partial class MediEvil_zl {

    /// <summary>
    /// Runs only when the record's signed byte at +92 equals 20, the word at 2148466688 - 4496 is
    /// zero and the record's signed halfword at +98 is negative. It then takes one amount per entry
    /// of a 14-entry table away from the word at +24 of the record returned for that entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800169D4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A1 = 528482304u;
        // A1 holds the fixed base here, and the loop below keeps it in S2 so that it survives the
        // calls.
        c.A0 = mem.ReadU32(c.A1 + 164u);
        // The 40-byte frame keeps RA and S0–S3, so the caller gets its callee-saved registers back
        // even though the loop and the called routine change them.
        c.SP = c.SP - 40u;
        mem.WriteU32(c.SP + 32, c.RA);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        // The byte is sign-extended, so only a stored 20 passes; 20 + 256 cannot occur, and
        // negative bytes never match.
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
        c.V0 = 20u;
        if (c.V1 != c.V0) {
            c.V0 = 2148466688u;
        }
        else {
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 4496u);
            if (c.V0 == 0) {
                // The halfword at +98 is sign-extended, so zero or a positive value skips the
                // loop, and only a negative value does the reductions.
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 98u);
                if ((int)c.V0 >= 0) {
                    c.S0 = 0u;
                }
                else {
                    c.S0 = 0u;
                    c.S2 = c.A1;
                    c.V0 = 2147614720u;
                    // S3 points at a table of 14 bytes, one passed per pass. S1 below points at a
                    // parallel table of 14 unsigned halfwords, read two bytes apart.
                    c.S3 = c.V0 - 13808u;
                    c.V0 = 2147614720u;
                    c.S1 = c.V0 - 13792u;
                    while (true) {
                        // Interrupts.Poll runs on each pass, so pending interrupt work is serviced
                        // during the 14-pass loop.
                        Interrupts.Poll(c, m);
                        c.V0 = c.S0 + c.S3;
                        // The record address is reloaded each pass from base + 164 instead of
                        // being kept in a register, so a change the callee makes to that pointer
                        // is picked up.
                        c.A0 = mem.ReadU32(c.S2 + 164u);
                        c.A1 = mem.ReadU8(c.V0);
                        c.A2 = 0u;
                        c.RA = 2147576396u;
                        // func_8003B27C gets the record, the table byte and zero. Its return value
                        // in V0 is used as the address of a structure whose word at +24 is
                        // reduced.
                        MediEvil_game.func_8003B27C(c, m);
                        c.V1 = mem.ReadU32(c.S2 + 164u);
                        // The halfword at +98 is read again after the call, so a value changed by
                        // func_8003B27C is the one used.
                        c.V1 = (uint)(short)mem.ReadU16(c.V1 + 98u);
                        c.A0 = mem.ReadU16(c.S1);
                        // amount = (-halfword × 64) - table entry. For example, with -3 at +98 and
                        // a table entry of 100, this gives 3 × 64 = 192, then 192 - 100 = 92.
                        c.V1 = 0u - c.V1;
                        c.V1 = c.V1 << 6;
                        c.V1 = c.V1 - c.A0;
                        // A negative amount is clamped to zero. With -3 and a table entry of 250,
                        // the amount is -58, so the word at +24 stays unchanged.
                        if ((int)c.V1 >= 0) {
                            c.A0 = c.V0;
                        }
                        else {
                            c.A0 = c.V0;
                            c.V1 = 0u;
                        }
                        c.V0 = mem.ReadU32(c.A0 + 24u);
                        c.S0 = c.S0 + 1u;
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU32(c.A0 + 24u, c.V0);
                        // The counter is checked after the increment, so passes run for S0 = 0 to
                        // 13, which is exactly 14 entries.
                        c.V0 = (c.S0 < 14u) ? 1u : 0u;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S1 = c.S1 + 2u;
                    }
                    c.S1 = c.S1 + 2u;
                }
            }
        }
        // The saved registers are reloaded from the same offsets they were stored at, and the
        // 40-byte frame is released on each path.
        c.RA = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 40;
        return;
    }


    /// <summary>
    /// Reads a structure through the pointer at 2148466688 - 9432 and chooses calls from its
    /// halfword tag and from a nested halfword. Any tag other than 1 only calls func_80047210.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016AAC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148466688u;
        c.A0 = mem.ReadU32(c.V0 - 9432u);
        c.SP = c.SP - 24u;
        mem.WriteU32(c.SP + 16, c.RA);
        // The tag at offset 0 decides the branch; only the value 1 leads to the nested checks.
        c.V1 = mem.ReadU16(c.A0 + 0u);
        c.V0 = 1u;
        if (c.V1 == c.V0) {
            c.V0 = mem.ReadU32(c.A0 + 4u);
            // This follows two pointers: the word at +4 and then that target's word at +12. The
            // halfword at +4 of the result selects between 12 and 3.
            c.V0 = mem.ReadU32(c.V0 + 12u);
            c.V1 = mem.ReadU16(c.V0 + 4u);
            c.V0 = 12u;
            if (c.V1 != c.V0) {
                c.V0 = 3u;
            }
            else {
                c.V0 = 3u;
                c.RA = 2147576564u;
                // For nested value 12, func_80047210 runs and then func_80023058 with arguments 21
                // and 0. A nested value other than 12 or 3 makes no call at all.
                MediEvil_game.func_80047210(c, m);
                c.A0 = 21u;
                c.A1 = 0u;
                c.RA = 2147576576u;
                MediEvil_game.func_80023058(c, m);
                goto L_80016B78;
            }
            if (c.V1 == c.V0) {
                c.RA = 2147576600u;
                // func_800A43B8 returns a value in V0. Here only its low bit is used, to choose
                // between the two sub-branches.
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0) {
                    c.A0 = 18u;
                }
                else {
                    c.A0 = 18u;
                    c.RA = 2147576620u;
                    // A0 is already 18 in this branch too, so func_80047210 receives 18 before the
                    // further checks.
                    MediEvil_game.func_80047210(c, m);
                    c.RA = 2147576628u;
                    MediEvil_game.func_800A43B8(c, m);
                    // func_80048548 is reached only when the low three bits of a fresh
                    // func_800A43B8 result are all zero; any other value ends here.
                    c.V0 = c.V0 & 7u;
                    if (c.V0 != 0) {
                        goto L_80016B78;
                    }
                    c.RA = 2147576648u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 3u;
                    // A third result picks the first argument from 158 to 161. For example, a
                    // low-two-bits value of 2 gives 160.
                    c.A0 = c.V0 + 158u;
                    c.A1 = 1u;
                    c.RA = 2147576664u;
                    MediEvil_game.func_80048548(c, m);
                    goto L_80016B78;
                }
                c.A1 = 1u;
                c.RA = 2147576680u;
                // When the low bit was set, func_80046D74 gets 18 and 1.
                MediEvil_game.func_80046D74(c, m);
            }
        }
        else {
            c.RA = 2147576696u;
            MediEvil_game.func_80047210(c, m);
        }
        L_80016B78:;
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }

    /// <summary>
    /// Chooses an action from the record's byte at +92, using a jump table of entry addresses, and
    /// runs it on the sub-record at +144 of the record. Every handled path ends at the shared
    /// epilogue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016B88(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 528482304u;
        c.V1 = mem.ReadU32(c.V0 + 164u);
        // This 56-byte frame, with RA and S0–S3 saved at +48 down to +32, is the layout that the
        // separate entry methods below unwind.
        c.SP = c.SP - 56u;
        mem.WriteU32(c.SP + 48, c.RA);
        mem.WriteU32(c.SP + 44, c.S3);
        mem.WriteU32(c.SP + 40, c.S2);
        mem.WriteU32(c.SP + 36, c.S1);
        mem.WriteU32(c.SP + 32, c.S0);
        c.V0 = mem.ReadU8(c.V1 + 92u);
        // S2 holds the sub-record at +144. Every case reads it, and it is kept in a saved register
        // so that it lasts across calls.
        c.S2 = mem.ReadU32(c.V1 + 144u);
        // index = (byte - 1), sign-extended as a byte. A byte of 1 gives index 0. A byte of 0
        // gives -1, which is a huge value when compared unsigned, so it fails the < 21 test and
        // nothing runs.
        c.V0 = c.V0 - 1u;
        c.V0 = c.V0 << 24;
        c.A0 = (uint)((int)c.V0 >> 24);
        c.V0 = (c.A0 < 21u) ? 1u : 0u;
        if (c.V0 == 0) {
            c.V0 = 2147549184u;
        }
        else {
            c.V0 = 2147549184u;
            c.V0 = c.V0 + 328u;
            // Each table entry is a 4-byte address, so index 3 reads the word at the table base +
            // 328 + 12.
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1 + 0u);
            switch (c.V0) {
                case 0x80016BE4u: goto L_80016BE4;
                case 0x80016E18u: goto L_80016E18;
                case 0x80016E90u: goto L_80016E90;
                case 0x80016EA8u: goto L_80016EA8;
                case 0x80016ED4u: goto L_80016ED4;
                case 0x80016EF8u: goto L_80016EF8;
                // A table value other than the listed labels is handed to Dispatcher.Call, and
                // this method returns without its own epilogue. That target has to release this
                // frame itself, as the entry methods below do.
                default: Dispatcher.Call(c, m, c.V0); return;
            }
        L_80016BE4:;
            c.A0 = c.S2;
            c.RA = 2147576812u;
            // The call goes to a fixed routine address through the dispatcher, with the sub-record
            // as its argument.
            Dispatcher.Call(c, m, 2147580880u);
            c.A0 = mem.ReadU32(c.S2 + 12u);
            c.A1 = 1u;
            c.RA = 2147576824u;
            // func_80017DF8 gets the word at sub-record +12 and the flag 1; the action at
            // func_80016E90 passes 0 instead.
            func_80017DF8(c, m);
            c.A2 = 528482304u;
            c.A0 = mem.ReadU32(c.A2 + 164u);
            c.V0 = mem.ReadU32(c.S2 + 8u);
            c.V1 = mem.ReadU32(c.A0 + 128u);
            c.V0 = mem.ReadU32(c.V0 + 0u);
            // This copies a word and a halfword from the structure at sub-record +8 into the
            // structure that the record's word at +128 points to, at +8 and +12.
            mem.WriteU32(c.V1 + 8u, c.V0);
            c.V0 = mem.ReadU32(c.S2 + 8u);
            c.V1 = mem.ReadU32(c.A0 + 128u);
            c.V0 = mem.ReadU16(c.V0 + 4u);
            mem.WriteU16(c.V1 + 12u, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A0 + 12u);
            c.V0 = mem.ReadU8(c.V0 + 6u);
            // A nonzero byte at +6 of the record's +12 structure skips the search and finishes.
            if (c.V0 != 0) {
                c.A1 = 0u;
                goto L_80016EF8;
            }
            c.A1 = 0u;
            c.S3 = c.A2;
            c.V0 = 2147614720u;
            // The search walks at most 8 entries of 12 bytes each. An entry matches when its
            // halfword at +4 equals the halfword at +4 of the structure that sub-record +0 points
            // to.
            c.A0 = c.V0 - 13904u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S2 + 0u);
                c.V1 = mem.ReadU16(c.A0 + 4u);
                c.V0 = mem.ReadU16(c.V0 + 4u);
                if (c.V1 == c.V0) {
                    c.A0 = mem.ReadU16(c.A0 + 0u);
                    c.A1 = 1u;
                    c.RA = 2147576944u;
                    // func_80049B64 gets the matching entry's halfword at +0 and 1. Its result is
                    // kept in S1 as a second record that has the same +36/+40/+44 and +144 layout.
                    MediEvil_game.func_80049B64(c, m);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    // The point stored as three signed halfwords at sub-record +8 is read. Its x,
                    // y and z differences from the record's words at +36, +40 and +44 are squared,
                    // using only the low 32 bits, and summed into A0. The differences are also
                    // stored at SP+16 to SP+24.
                    c.A0 = (uint)(short)mem.ReadU16(c.V1 + 0u);
                    mem.WriteU32(c.SP + 16, c.A0);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A1 = (uint)(short)mem.ReadU16(c.V1 + 2u);
                    mem.WriteU32(c.SP + 20, c.A1);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A3 = mem.ReadU32(c.S3 + 164u);
                    c.A2 = (uint)(short)mem.ReadU16(c.V1 + 4u);
                    mem.WriteU32(c.SP + 24, c.A2);
                    c.V1 = mem.ReadU32(c.A3 + 36u);
                    c.A0 = c.A0 - c.V1;
                    c.LO = (uint)((long)(int)c.A0 * (int)c.A0); c.HI = (uint)(((long)(int)c.A0 * (int)c.A0) >> 32);
                    mem.WriteU32(c.SP + 16, c.A0);
                    c.V1 = mem.ReadU32(c.A3 + 40u);
                    c.T0 = c.LO;
                    c.A1 = c.A1 - c.V1;
                    c.LO = (uint)((long)(int)c.A1 * (int)c.A1); c.HI = (uint)(((long)(int)c.A1 * (int)c.A1) >> 32);
                    mem.WriteU32(c.SP + 20, c.A1);
                    c.V1 = mem.ReadU32(c.A3 + 44u);
                    c.A0 = c.LO;
                    c.A2 = c.A2 - c.V1;
                    c.LO = (uint)((long)(int)c.A2 * (int)c.A2); c.HI = (uint)(((long)(int)c.A2 * (int)c.A2) >> 32);
                    c.S1 = c.V0;
                    mem.WriteU32(c.SP + 24, c.A2);
                    c.A0 = c.T0 + c.A0;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    c.RA = 2147577092u;
                    // func_8009B1AC turns the first sum of squares into a value. That value is
                    // kept in S0 across the second call.
                    MediEvil_game.func_8009B1AC(c, m);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A0 = (uint)(short)mem.ReadU16(c.V1 + 0u);
                    mem.WriteU32(c.SP + 16, c.A0);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A1 = (uint)(short)mem.ReadU16(c.V1 + 2u);
                    mem.WriteU32(c.SP + 20, c.A1);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A2 = (uint)(short)mem.ReadU16(c.V1 + 4u);
                    mem.WriteU32(c.SP + 24, c.A2);
                    // The second sum uses the same point, measured against the record that
                    // func_80049B64 returned.
                    c.V1 = mem.ReadU32(c.S1 + 36u);
                    c.A0 = c.A0 - c.V1;
                    c.LO = (uint)((long)(int)c.A0 * (int)c.A0); c.HI = (uint)(((long)(int)c.A0 * (int)c.A0) >> 32);
                    mem.WriteU32(c.SP + 16, c.A0);
                    c.V1 = mem.ReadU32(c.S1 + 40u);
                    c.A3 = c.LO;
                    c.A1 = c.A1 - c.V1;
                    c.LO = (uint)((long)(int)c.A1 * (int)c.A1); c.HI = (uint)(((long)(int)c.A1 * (int)c.A1) >> 32);
                    mem.WriteU32(c.SP + 20, c.A1);
                    c.V1 = mem.ReadU32(c.S1 + 44u);
                    c.A0 = c.LO;
                    c.A2 = c.A2 - c.V1;
                    c.LO = (uint)((long)(int)c.A2 * (int)c.A2); c.HI = (uint)(((long)(int)c.A2 * (int)c.A2) >> 32);
                    c.S0 = c.V0;
                    mem.WriteU32(c.SP + 24, c.A2);
                    c.A0 = c.A3 + c.A0;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    c.RA = 2147577240u;
                    MediEvil_game.func_8009B1AC(c, m);
                    c.V1 = mem.ReadU32(c.S3 + 164u);
                    c.V1 = mem.ReadU32(c.V1 + 8u);
                    c.A0 = mem.ReadU16(c.V1 + 40u);
                    c.V1 = mem.ReadU32(c.V1 + 48u);
                    c.LO = (uint)((long)(int)c.A0 * (int)c.V1); c.HI = (uint)(((long)(int)c.A0 * (int)c.V1) >> 32);
                    c.A0 = c.V0;
                    c.V0 = c.A0 - c.S0;
                    // This is the absolute difference of the two results: the sign mask is XORed
                    // in and then subtracted. For example, -7 becomes 7.
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.V0 = c.V0 ^ c.V1;
                    c.T0 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    // The divisor is (halfword at +40 × word at +48 of the record's +8 structure)
                    // shifted right by 16. When it is zero, no division runs and LO keeps that
                    // unshifted product.
                    c.V1 = c.T0 >> 16;
                    if (c.V1 != 0) { c.LO = c.V0 / c.V1; c.HI = c.V0 % c.V1; }
                    c.V1 = c.LO;
                    // If the first result is smaller, the quotient goes to halfword +4 of the
                    // sub-record. If the second is smaller, it goes to halfword +4 of the second
                    // record's +144 structure. If they are equal, nothing is written.
                    c.V0 = ((int)c.S0 < (int)c.A0) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.A1 = c.V1;
                        goto L_80016ECC;
                    }
                    c.A1 = c.V1;
                    c.V0 = ((int)c.A0 < (int)c.S0) ? 1u : 0u;
                    if (c.V0 == 0) {
                        goto L_80016EF8;
                    }
                    c.V0 = mem.ReadU32(c.S1 + 144u);
                    mem.WriteU16(c.V0 + 4u, (ushort)c.A1);
                    goto L_80016EF8;
                }
                c.A1 = c.A1 + 1u;
                // When none of the 8 entries match, nothing is written after the two copies.
                c.V0 = (c.A1 < 8u) ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = c.A0 + 12u;
            }
            c.A0 = c.A0 + 12u;
            goto L_80016EF8;
        L_80016E18:;
            c.RA = 2147577376u;
            // The low bit of a func_800A43B8 result decides the byte written to +32 of the
            // record's +116 structure: 24 when the bit is set and 23 when it is clear.
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0) {
                c.V0 = 528482304u;
            }
            else {
                c.V0 = 528482304u;
                c.V0 = mem.ReadU32(c.V0 + 164u);
                c.V1 = mem.ReadU32(c.V0 + 116u);
                c.V0 = 23u;
                goto L_80016E48;
            }
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V0 + 116u);
            c.V0 = 24u;
        L_80016E48:;
            mem.WriteU8(c.V1 + 32u, (byte)c.V0);
            c.RA = 2147577432u;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 2290614272u;
            c.V1 = c.V1 | 34953u;
            // The multiply by 2290614272 | 34953, then adding the value, shifting right by 5 and
            // subtracting the sign, is a signed division by 60. For example, 130 gives a quotient
            // of 2, so 130 - 120 = 10. A negative result gives a remainder of zero or less.
            c.LO = (uint)((long)(int)c.V0 * (int)c.V1); c.HI = (uint)(((long)(int)c.V0 * (int)c.V1) >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T1 = c.HI;
            c.A0 = c.T1 + c.V0;
            c.A0 = (uint)((int)c.A0 >> 5);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 - c.V1;
            // The remainder from 0 to 59 for non-negative input is stored as the halfword at
            // sub-record +4.
            mem.WriteU16(c.S2 + 4u, (ushort)c.V0);
            goto L_80016EF8;
        L_80016E90:;
            c.A0 = mem.ReadU32(c.S2 + 12u);
            c.A1 = 0u;
            c.RA = 2147577500u;
            // func_80017DF8 gets the +12 word with 0, and then the word at +8 of the structure at
            // sub-record +0 is cleared.
            func_80017DF8(c, m);
            c.V0 = mem.ReadU32(c.S2 + 0u);
            mem.WriteU32(c.V0 + 8u, 0u);
            goto L_80016EF8;
        L_80016EA8:;
            c.A0 = 132u;
            c.A1 = 1u;
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.V0 = 30u;
            // Sets the record's halfword at +98 to 30 and calls func_80048548 with 132 and 1.
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.RA = 2147577540u;
            MediEvil_game.func_80048548(c, m);
            goto L_80016EF8;
        L_80016ECC:;
            mem.WriteU16(c.S2 + 4u, (ushort)c.V1);
            goto L_80016EF8;
        L_80016ED4:;
            c.A0 = 159u;
            c.A1 = 1u;
            c.A2 = 0u;
            // func_8005E37C gets 159, 1, 0 and 32767, and then the record's halfword at +98 is set
            // to 150.
            c.A3 = 32767u;
            c.RA = 2147577576u;
            MediEvil_game.func_8005E37C(c, m);
            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.V0 = 150u;
            mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
        }
    L_80016EF8:;
        // This shared epilogue undoes the 56-byte frame; table entries that point straight here
        // run no action at all.
        c.RA = mem.ReadU32(c.SP + 48);
        c.S3 = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Does the same work as the search case of func_80016B88: a dispatched call, the two copies,
    /// an optional 8-entry match and a distance comparison. It reads S2 and SP without setting up
    /// its own frame, so it needs func_80016B88's frame and sub-record already in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016BE4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = c.S2;
        c.RA = 2147576812u;
        Dispatcher.Call(c, m, 2147580880u);
        c.A0 = mem.ReadU32(c.S2 + 12u);
        c.A1 = 1u;
        c.RA = 2147576824u;
        func_80017DF8(c, m);
        c.A2 = 528482304u;
        c.A0 = mem.ReadU32(c.A2 + 164u);
        c.V0 = mem.ReadU32(c.S2 + 8u);
        c.V1 = mem.ReadU32(c.A0 + 128u);
        c.V0 = mem.ReadU32(c.V0 + 0u);
        mem.WriteU32(c.V1 + 8u, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 8u);
        c.V1 = mem.ReadU32(c.A0 + 128u);
        c.V0 = mem.ReadU16(c.V0 + 4u);
        mem.WriteU16(c.V1 + 12u, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 12u);
        c.V0 = mem.ReadU8(c.V0 + 6u);
        if (c.V0 != 0) {
            c.A1 = 0u;
        }
        else {
            c.A1 = 0u;
            c.S3 = c.A2;
            c.V0 = 2147614720u;
            c.A0 = c.V0 - 13904u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S2 + 0u);
                c.V1 = mem.ReadU16(c.A0 + 4u);
                c.V0 = mem.ReadU16(c.V0 + 4u);
                if (c.V1 == c.V0) {
                    c.A0 = mem.ReadU16(c.A0 + 0u);
                    c.A1 = 1u;
                    c.RA = 2147576944u;
                    MediEvil_game.func_80049B64(c, m);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A0 = (uint)(short)mem.ReadU16(c.V1 + 0u);
                    mem.WriteU32(c.SP + 16, c.A0);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A1 = (uint)(short)mem.ReadU16(c.V1 + 2u);
                    mem.WriteU32(c.SP + 20, c.A1);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A3 = mem.ReadU32(c.S3 + 164u);
                    c.A2 = (uint)(short)mem.ReadU16(c.V1 + 4u);
                    mem.WriteU32(c.SP + 24, c.A2);
                    c.V1 = mem.ReadU32(c.A3 + 36u);
                    c.A0 = c.A0 - c.V1;
                    c.LO = (uint)((long)(int)c.A0 * (int)c.A0); c.HI = (uint)(((long)(int)c.A0 * (int)c.A0) >> 32);
                    mem.WriteU32(c.SP + 16, c.A0);
                    c.V1 = mem.ReadU32(c.A3 + 40u);
                    c.T0 = c.LO;
                    c.A1 = c.A1 - c.V1;
                    c.LO = (uint)((long)(int)c.A1 * (int)c.A1); c.HI = (uint)(((long)(int)c.A1 * (int)c.A1) >> 32);
                    mem.WriteU32(c.SP + 20, c.A1);
                    c.V1 = mem.ReadU32(c.A3 + 44u);
                    c.A0 = c.LO;
                    c.A2 = c.A2 - c.V1;
                    c.LO = (uint)((long)(int)c.A2 * (int)c.A2); c.HI = (uint)(((long)(int)c.A2 * (int)c.A2) >> 32);
                    c.S1 = c.V0;
                    mem.WriteU32(c.SP + 24, c.A2);
                    c.A0 = c.T0 + c.A0;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    c.RA = 2147577092u;
                    MediEvil_game.func_8009B1AC(c, m);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A0 = (uint)(short)mem.ReadU16(c.V1 + 0u);
                    mem.WriteU32(c.SP + 16, c.A0);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A1 = (uint)(short)mem.ReadU16(c.V1 + 2u);
                    mem.WriteU32(c.SP + 20, c.A1);
                    c.V1 = mem.ReadU32(c.S2 + 8u);
                    c.A2 = (uint)(short)mem.ReadU16(c.V1 + 4u);
                    mem.WriteU32(c.SP + 24, c.A2);
                    c.V1 = mem.ReadU32(c.S1 + 36u);
                    c.A0 = c.A0 - c.V1;
                    c.LO = (uint)((long)(int)c.A0 * (int)c.A0); c.HI = (uint)(((long)(int)c.A0 * (int)c.A0) >> 32);
                    mem.WriteU32(c.SP + 16, c.A0);
                    c.V1 = mem.ReadU32(c.S1 + 40u);
                    c.A3 = c.LO;
                    c.A1 = c.A1 - c.V1;
                    c.LO = (uint)((long)(int)c.A1 * (int)c.A1); c.HI = (uint)(((long)(int)c.A1 * (int)c.A1) >> 32);
                    mem.WriteU32(c.SP + 20, c.A1);
                    c.V1 = mem.ReadU32(c.S1 + 44u);
                    c.A0 = c.LO;
                    c.A2 = c.A2 - c.V1;
                    c.LO = (uint)((long)(int)c.A2 * (int)c.A2); c.HI = (uint)(((long)(int)c.A2 * (int)c.A2) >> 32);
                    c.S0 = c.V0;
                    mem.WriteU32(c.SP + 24, c.A2);
                    c.A0 = c.A3 + c.A0;
                    c.V1 = c.LO;
                    c.A0 = c.A0 + c.V1;
                    c.RA = 2147577240u;
                    MediEvil_game.func_8009B1AC(c, m);
                    c.V1 = mem.ReadU32(c.S3 + 164u);
                    c.V1 = mem.ReadU32(c.V1 + 8u);
                    c.A0 = mem.ReadU16(c.V1 + 40u);
                    c.V1 = mem.ReadU32(c.V1 + 48u);
                    c.LO = (uint)((long)(int)c.A0 * (int)c.V1); c.HI = (uint)(((long)(int)c.A0 * (int)c.V1) >> 32);
                    c.A0 = c.V0;
                    c.V0 = c.A0 - c.S0;
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.V0 = c.V0 ^ c.V1;
                    c.T0 = c.LO;
                    c.V0 = c.V0 - c.V1;
                    c.V1 = c.T0 >> 16;
                    if (c.V1 != 0) { c.LO = c.V0 / c.V1; c.HI = c.V0 % c.V1; }
                    c.V1 = c.LO;
                    c.V0 = ((int)c.S0 < (int)c.A0) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.A1 = c.V1;
                        goto L_80016ECC;
                    }
                    c.A1 = c.V1;
                    c.V0 = ((int)c.A0 < (int)c.S0) ? 1u : 0u;
                    if (c.V0 == 0) {
                        goto L_80016EF8;
                    }
                    c.V0 = mem.ReadU32(c.S1 + 144u);
                    mem.WriteU16(c.V0 + 4u, (ushort)c.A1);
                    goto L_80016EF8;
                }
                c.A1 = c.A1 + 1u;
                c.V0 = (c.A1 < 8u) ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = c.A0 + 12u;
            }
            c.A0 = c.A0 + 12u;
            goto L_80016EF8;
        L_80016ECC:;
            mem.WriteU16(c.S2 + 4u, (ushort)c.V1);
        }
    L_80016EF8:;
        c.RA = mem.ReadU32(c.SP + 48);
        c.S3 = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
        return;

    }

    /// <summary>
    /// Writes 23 or 24 by a random low bit to the +116 structure and stores a value mod 60 at
    /// sub-record +4. It relies on S2 and on the 56-byte frame that func_80016B88 created.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016E18(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.RA = 2147577376u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 1u;
        if (c.V0 != 0) {
            c.V0 = 528482304u;
        }
        else {
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V1 = mem.ReadU32(c.V0 + 116u);
            c.V0 = 23u;
            goto L_80016E70;
        }
        c.V0 = mem.ReadU32(c.V0 + 164u);
        c.V1 = mem.ReadU32(c.V0 + 116u);
        c.V0 = 24u;
    L_80016E70:;
        mem.WriteU8(c.V1 + 32u, (byte)c.V0);
        c.RA = 2147577432u;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 2290614272u;
        c.V1 = c.V1 | 34953u;
        c.LO = (uint)((long)(int)c.V0 * (int)c.V1); c.HI = (uint)(((long)(int)c.V0 * (int)c.V1) >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.T1 = c.HI;
        c.A0 = c.T1 + c.V0;
        c.A0 = (uint)((int)c.A0 >> 5);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 2;
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.S2 + 4u, (ushort)c.V0);
        c.RA = mem.ReadU32(c.SP + 48);
        c.S3 = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Calls func_80017DF8 with the +12 word and 0, then clears the word at +8 of the structure at
    /// sub-record +0. It unwinds the frame of func_80016B88, so it must run inside that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016E90(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = mem.ReadU32(c.S2 + 12u);
        c.A1 = 0u;
        c.RA = 2147577500u;
        func_80017DF8(c, m);
        c.V0 = mem.ReadU32(c.S2 + 0u);
        mem.WriteU32(c.V0 + 8u, 0u);
        c.RA = mem.ReadU32(c.SP + 48);
        c.S3 = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Sets the record's halfword at +98 to 30 and calls func_80048548 with 132 and 1. It then
    /// releases func_80016B88's 56-byte frame, which must already exist.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016EA8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = 132u;
        c.A1 = 1u;
        c.V0 = 528482304u;
        c.V1 = mem.ReadU32(c.V0 + 164u);
        c.V0 = 30u;
        mem.WriteU16(c.V1 + 98u, (ushort)c.V0);
        c.RA = 2147577540u;
        MediEvil_game.func_80048548(c, m);
        c.RA = mem.ReadU32(c.SP + 48);
        c.S3 = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
        return;
    }
}
