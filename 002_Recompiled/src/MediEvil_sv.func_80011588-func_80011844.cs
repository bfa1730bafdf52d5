/*
 * The methods act on an object reached through the word at offset 164 of the fixed block at
 * 528482304, and on a shared table of 4-byte entries at 2148401152 + 4576. Arguments, results and
 * saved registers travel through CpuContext registers and the emulated stack at c.SP.
 * func_80011588 and func_80011590_sv test a halfword flag and compare two words, then call either
 * func_80046D74 or func_80048548/func_80047210. func_80011610 counts down a halfword and either
 * fills five 32-byte records from table lookups or sets a bit in five linked halfwords.
 * func_800116AC, func_80011750_sv and func_800117F4_sv each start partway through that loop and
 * rely on its frame and registers, while func_80011844 seeds the fields the loop reads.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;
namespace Recompiled;
public static partial class MediEvil_sv {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011588(CpuContext c, IMemory m) {
        // Every method casts m to PSMemory, so any other IMemory implementation throws
        // InvalidCastException here.
        var memory = (PSMemory)m;
        // Set only when func_80046D74 is called, so the func_80048548/func_80047210 path below is
        // skipped in that case.
        bool handled = false;
        c.V0 = 2148466688u;
        // A0 becomes the pointer stored 9432 bytes below the base in V0; the checks below read its
        // halfword at +0 and its word at +4.
        c.A0 = memory.ReadU32(c.V0 - 9432);
        // 24-byte frame: RA is kept at SP+16 because the nested calls overwrite c.RA, and it is
        // reloaded before returning.
        c.SP -= 24;
        memory.WriteU32(c.SP + 16, c.RA);
        c.V1 = memory.ReadU16(c.A0 + 0);
        c.V0 = 1u;
        // Only a flag halfword equal to 1 leads on to the word comparison; any other value goes
        // straight to the fallback path.
        if (c.V1 != c.V0) {
            // V0 is reset to the base in each non-matching branch so the fallback path can read
            // the stored pointer again from base minus 9432.
            c.V0 = 2148466688u;
        } else {
            {
                c.V0 = 2148466688u;
                c.V0 = 2148466688u;
                // V1, the word at A0+4, is compared with the word at offset 1328 of the pointer
                // stored 9412 below the base.
                c.V0 = memory.ReadU32(c.V0 - 9412);
                c.V1 = memory.ReadU32(c.A0 + 4);
                c.V0 = memory.ReadU32(c.V0 + 1328);
                if (c.V1 != c.V0) {
                    c.V0 = 2148466688u;
                } else {
                        c.V0 = 2148466688u;
                        // Both tests matched, so func_80046D74 is called with A0 = 14 and A1 = 1,
                        // and nothing else runs before the epilogue.
                        c.A0 = 14;
                        {
                            c.A1 = 1;
                            c.RA = 2147554768u;
                            func_80046D74(c, m);
                            handled = true;
                        }
                }
            }
        }
        if (!handled) {
            // The fallback tests the same flag again; when it is 1, func_80048548 is called with
            // A0 = 35 and A1 = 1 before func_80047210.
            c.V0 = memory.ReadU32(c.V0 - 9432);
            c.V1 = memory.ReadU16(c.V0 + 0);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.A0 = 35u;
            } else {
                {
                    c.A0 = 35u;
                    c.A1 = c.V0;
                    c.RA = 2147554808u;
                    func_80048548(c, m);
                }
            }
            // func_80047210 runs on both fallback paths with A0 = 35; A1 is set to 1 only on the
            // flag-equals-1 path.
            c.RA = 2147554816u;
            func_80047210(c, m);
        }
        // Both the handled and fallback paths end here, restoring RA and popping the 24-byte
        // frame.
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP += 24;
        return;
    }

    /// <summary>
    /// Same body as func_80011588, except A0 arrives from the caller instead of being loaded from
    /// base minus 9432; the fallback path still reads the pointer stored at base minus 9432, not
    /// A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011590_sv(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        bool handled = false;
        c.SP -= 24;
        memory.WriteU32(c.SP + 16, c.RA);
        c.V1 = memory.ReadU16(c.A0 + 0);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 2148466688u;
        } else {
            {
                c.V0 = 2148466688u;
                c.V0 = 2148466688u;
                c.V0 = memory.ReadU32(c.V0 - 9412);
                c.V1 = memory.ReadU32(c.A0 + 4);
                c.V0 = memory.ReadU32(c.V0 + 1328);
                if (c.V1 != c.V0) {
                    c.V0 = 2148466688u;
                } else {
                        c.V0 = 2148466688u;
                        c.A0 = 14;
                        {
                            c.A1 = 1;
                            c.RA = 2147554768u;
                            func_80046D74(c, m);
                            handled = true;
                        }
                }
            }
        }
        if (!handled) {
            c.V0 = memory.ReadU32(c.V0 - 9432);
            c.V1 = memory.ReadU16(c.V0 + 0);
            c.V0 = 1u;
            if (c.V1 != c.V0) {
                c.A0 = 35u;
            } else {
                {
                    c.A0 = 35u;
                    c.A1 = c.V0;
                    c.RA = 2147554808u;
                    func_80048548(c, m);
                }
            }
            c.RA = 2147554816u;
            func_80047210(c, m);
        }
        c.RA = memory.ReadU32(c.SP + 16);
        c.SP += 24;
        return;
    }

    /// <summary>
    /// The halfword at +2 of record S3 is a countdown. It is decremented on every call, and its
    /// value before the decrement chooses the branch. V0 is 0 on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011610(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // The word at +164 of this fixed block points to the object. That object's word at +144
        // gives record S3, and its signed halfword at +98 feeds every table index below.
        c.A0 = 528482304u;
        c.V0 = memory.ReadU32(c.A0 + 164);
        // 72-byte frame: RA and S0–S5 are saved at SP+40..64, SP+16..24 holds three words being
        // built, and SP+32..36 holds three halfwords passed to func_800A7A3C.
        c.SP -= 72;
        memory.WriteU32(c.SP + 64, c.RA);
        memory.WriteU32(c.SP + 60, c.S5);
        memory.WriteU32(c.SP + 56, c.S4);
        memory.WriteU32(c.SP + 52, c.S3);
        memory.WriteU32(c.SP + 48, c.S2);
        memory.WriteU32(c.SP + 44, c.S1);
        memory.WriteU32(c.SP + 40, c.S0);
        c.S3 = memory.ReadU32(c.V0 + 144);
        c.V0 = memory.ReadU16(c.S3 + 2);
        c.S2 = 0;
        c.V1 = c.V0 - 1;
        // Shifting left by 16 moves bit 15 of the counter into the sign bit, so the test treats it
        // as signed 16-bit: 1..32767 runs the loop, while 0 or 32768..65535 takes the other
        // branch. Example: 3 stores 2 and loops; 0 stores 65535.
        c.V0 = c.V0 << 16;
        if ((int)c.V0 > 0) {
            memory.WriteU16(c.S3 + 2, ((ushort)c.V1));
            // Loop state: S0 counts records 0..4, S1 = S3 + 32*S0, S2 starts at 0 and grows by 819
            // per record (0, 819, 1638, 2457, 3276), and S4 is the table base.
            c.S0 = 0;
            c.S5 = c.A0;
            c.V0 = 2148401152u;
            c.S4 = c.V0 + 4576;
            c.S1 = c.S3;
            while (true) {
                // Interrupts.Poll is called once per pass, before any memory work of that pass.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = 0;
                c.A0 = memory.ReadU32(c.S5 + 164);
                c.A2 = c.A1;
                c.RA = 2147555004u;
                // func_8003B394 gets the object with A1 = A2 = 0. The returned pointer's words at
                // +20, +24 and +28 are copied to SP+16, +20 and +24 and then adjusted.
                func_8003B394(c, m);
                c.V1 = memory.ReadU32(c.V0 + 20);
                c.A3 = memory.ReadU32(c.S5 + 164);
                memory.WriteU32(c.SP + 16, c.V1);
                c.A0 = memory.ReadU32(c.V0 + 24);
                memory.WriteU32(c.SP + 20, c.A0);
                c.A2 = memory.ReadU32(c.V0 + 28);
                // A1 is S2 sign-extended from 16 bits and is added to each scaled halfword from
                // +98.
                c.A1 = c.S2 << 16;
                memory.WriteU32(c.SP + 24, c.A2);
                c.V0 = ((uint)(short)memory.ReadU16(c.A3 + 98));
                c.A1 = ((uint)((int)c.A1 >> 16));
                // Each lookup forms ((s16 at +98) * 64 or * 128 + A1) & 4095 and multiplies it by
                // 4, selecting one of 4096 four-byte entries. Example: 10 * 64 + 819 = 1459, which
                // is byte offset 5836.
                c.V0 = c.V0 << 6;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S4;
                c.V0 = memory.ReadU16(c.V0 + 0);
                // Shifting left by 16 and then arithmetically right by 23 sign-extends the
                // halfword and divides it by 128, rounding down: 640 gives 5 and -640 gives -5.
                c.V0 = c.V0 << 16;
                c.V0 = ((uint)((int)c.V0 >> 23));
                c.V1 = c.V1 + c.V0;
                memory.WriteU32(c.SP + 16, c.V1);
                c.V0 = ((uint)(short)memory.ReadU16(c.A3 + 98));
                c.V0 = c.V0 << 7;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S4;
                c.V0 = memory.ReadU16(c.V0 + 0);
                // The second word is lowered by 32 and then by the table halfword shifted
                // arithmetically right by 9, which divides by 512 rounding down.
                c.A0 = c.A0 - 32u;
                c.V0 = c.V0 << 16;
                c.V0 = ((uint)((int)c.V0 >> 25));
                c.A0 = c.A0 - c.V0;
                memory.WriteU32(c.SP + 20, c.A0);
                c.V0 = ((uint)(short)memory.ReadU16(c.A3 + 98));
                c.A0 = c.SP + 32;
                c.V0 = c.V0 << 6;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.S4;
                c.A1 = c.S0 << 5;
                // The third word uses the entry's second halfword, at +2, with the same *64 index
                // and >>7 scaling as the first word.
                c.V0 = memory.ReadU16(c.V0 + 2);
                c.A1 = c.A1 + 64u;
                // SP+32..36 get halfwords 0, ((u16 at +98) * 64 + S2) & 4095 and 0. A0 points at
                // them, and A1 = S3 + 64 + 32*S0, which equals S1 + 64.
                memory.WriteU16(c.SP + 32, ((ushort)0u));
                c.V0 = c.V0 << 16;
                c.V0 = ((uint)((int)c.V0 >> 23));
                c.A2 = c.A2 + c.V0;
                memory.WriteU32(c.SP + 24, c.A2);
                c.V0 = memory.ReadU16(c.A3 + 98);
                c.A1 = c.S3 + c.A1;
                memory.WriteU16(c.SP + 36, ((ushort)0u));
                c.V0 = c.V0 << 6;
                c.V0 = c.S2 + c.V0;
                c.V0 = c.V0 & 4095u;
                memory.WriteU16(c.SP + 34, ((ushort)c.V0));
                c.RA = 2147555236u;
                // func_800A7A3C receives the three halfwords and the block at S1+64; the words
                // later stored at S1+84..92 are offsets 20, 24 and 28 of that same block.
                func_800A7A3C(c, m);
                // A1 = S2 + 819 becomes the next pass's S2. It also indexes the lookup below with
                // a 2047 mask, so only the first 2048 entries can be reached there.
                c.A1 = c.S2 + 819u;
                c.A0 = c.S0 << 2;
                c.A0 = c.S3 + c.A0;
                c.V0 = memory.ReadU32(c.S5 + 164);
                // The object whose pointer sits at S3 + 24 + 4*S0 gets, at +20, the sign-extended
                // table halfword times 16 plus 49152. Example: 100 gives 1600 + 49152 = 50752.
                c.A0 = memory.ReadU32(c.A0 + 24);
                c.V1 = ((uint)(short)memory.ReadU16(c.V0 + 98));
                c.V0 = c.A1 << 16;
                c.V0 = ((uint)((int)c.V0 >> 16));
                c.V1 = c.V1 << 7;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 & 2047u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.S4;
                c.V0 = ((uint)(short)memory.ReadU16(c.V1));
                c.V1 = 49152u;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + c.V1;
                memory.WriteU32(c.A0 + 20, c.V0);
                // The three adjusted stack words are copied into the record at S1+84, +88 and +92.
                c.V0 = memory.ReadU32(c.SP + 16);
                memory.WriteU32(c.S1 + 84, c.V0);
                c.V0 = memory.ReadU32(c.SP + 20);
                c.S2 = c.A1;
                memory.WriteU32(c.S1 + 88, c.V0);
                c.V0 = memory.ReadU32(c.SP + 24);
                c.S0 = c.S0 + 1;
                memory.WriteU32(c.S1 + 92, c.V0);
                // The loop ends after the fifth record, when S0 reaches 5; otherwise S1 moves on
                // to the next 32-byte record.
                c.V0 = ((int)c.S0 < 5) ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.S1 = c.S1 + 32;
            }
            c.S1 = c.S1 + 32;
        } else {
            {
                // The decremented counter is stored here too, so 0 becomes 65535, which the next
                // call also reads as negative.
                memory.WriteU16(c.S3 + 2, ((ushort)c.V1));
                c.A0 = 1;
                c.A1 = c.A0;
                c.RA = 2147554916u;
                // func_80046D74 is called with A0 = A1 = 1.
                func_80046D74(c, m);
                c.S0 = 0;
                c.A0 = c.S3;
                // Sets bit 256 in the halfword at +10 of each of the five objects whose pointers
                // sit at S3+4, +8, +12, +16 and +20.
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU32(c.A0 + 4);
                    c.V1 = memory.ReadU16(c.V0 + 10);
                    c.S0 = c.S0 + 1;
                    c.V1 = c.V1 | 256u;
                    memory.WriteU16(c.V0 + 10, ((ushort)c.V1));
                    c.V0 = ((int)c.S0 < 5) ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A0 = c.A0 + 4;
                }
            }
            c.A0 = c.A0 + 4;
            // Clears the word at S3+224 once all five flags are set.
            memory.WriteU32(c.S3 + 224, 0u);
        }
        // Both branches restore the saved registers and return with V0 = 0.
        c.RA = memory.ReadU32(c.SP + 64);
        c.S5 = memory.ReadU32(c.SP + 60);
        c.S4 = memory.ReadU32(c.SP + 56);
        c.S3 = memory.ReadU32(c.SP + 52);
        c.S2 = memory.ReadU32(c.SP + 48);
        c.S1 = memory.ReadU32(c.SP + 44);
        c.S0 = memory.ReadU32(c.SP + 40);
        c.V0 = 0u;
        c.SP += 72;
        return;
    }

    /// <summary>
    /// Enters at the start of a pass of func_80011610's loop, using S0–S5, SP and the 72-byte frame
    /// that method set up. It builds the first two adjusted words, then hands control on through
    /// Dispatcher.Call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800116AC(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // A1 = 0 is copied to A2, so func_8003B394 gets zero in both.
        c.A1 = 0u;
            c.A0 = memory.ReadU32(c.S5 + 164);
            c.A2 = c.A1;
            c.RA = 2147555004u;
            func_8003B394(c, m);
            c.V1 = memory.ReadU32(c.V0 + 20);
            c.A3 = memory.ReadU32(c.S5 + 164);
            memory.WriteU32(c.SP + 16, c.V1);
            c.A0 = memory.ReadU32(c.V0 + 24);
            memory.WriteU32(c.SP + 20, c.A0);
            c.A2 = memory.ReadU32(c.V0 + 28);
            c.A1 = c.S2 << 16;
            memory.WriteU32(c.SP + 24, c.A2);
            c.V0 = ((uint)(short)memory.ReadU16(c.A3 + 98));
            c.A1 = ((uint)((int)c.A1 >> 16));
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S4;
            c.V0 = memory.ReadU16(c.V0 + 0);
            c.V0 = c.V0 << 16;
            c.V0 = ((uint)((int)c.V0 >> 23));
            c.V1 = c.V1 + c.V0;
            memory.WriteU32(c.SP + 16, c.V1);
            c.V0 = ((uint)(short)memory.ReadU16(c.A3 + 98));
            c.V0 = c.V0 << 7;
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.S4;
            c.V0 = memory.ReadU16(c.V0 + 0);
            c.A0 = c.A0 - 32u;
            c.V0 = c.V0 << 16;
            c.V0 = ((uint)((int)c.V0 >> 25));
            c.A0 = c.A0 - c.V0;
            memory.WriteU32(c.SP + 20, c.A0);
            c.V0 = ((uint)(short)memory.ReadU16(c.A3 + 98));
            c.A0 = c.SP + 32;
            // Leaves V0 = signed halfword at +98, A0 = SP+32, A1 = sign-extended S2, A2 = third
            // word and A3 = object for the code reached through Dispatcher.Call.
            Dispatcher.Call(c, m, 2147555152u);
    }

    /// <summary>
    /// Continues a pass from the third-word lookup, using the V0, A1, A2 and A3 values that
    /// func_800116AC leaves and the frame of func_80011610. It finishes the record, then either
    /// starts the next pass through func_800116AC or restores the registers and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011750_sv(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.V0 = c.V0 << 6;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 & 4095u;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S4;
        c.A1 = c.S0 << 5;
        c.V0 = memory.ReadU16(c.V0 + 2);
        c.A1 = c.A1 + 64u;
        memory.WriteU16(c.SP + 32, ((ushort)0u));
        c.V0 = c.V0 << 16;
        c.V0 = ((uint)((int)c.V0 >> 23));
        c.A2 = c.A2 + c.V0;
        memory.WriteU32(c.SP + 24, c.A2);
        c.V0 = memory.ReadU16(c.A3 + 98);
        c.A1 = c.S3 + c.A1;
        memory.WriteU16(c.SP + 36, ((ushort)0u));
        c.V0 = c.V0 << 6;
        c.V0 = c.S2 + c.V0;
        c.V0 = c.V0 & 4095u;
        memory.WriteU16(c.SP + 34, ((ushort)c.V0));
        c.RA = 2147555236u;
        func_800A7A3C(c, m);
        c.A1 = c.S2 + 819u;
        c.A0 = c.S0 << 2;
        c.A0 = c.S3 + c.A0;
        c.V0 = memory.ReadU32(c.S5 + 164);
        c.A0 = memory.ReadU32(c.A0 + 24);
        c.V1 = ((uint)(short)memory.ReadU16(c.V0 + 98));
        c.V0 = c.A1 << 16;
        c.V0 = ((uint)((int)c.V0 >> 16));
        c.V1 = c.V1 << 7;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 & 2047u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.S4;
        c.V0 = ((uint)(short)memory.ReadU16(c.V1));
        c.V1 = 49152u;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        memory.WriteU32(c.A0 + 20, c.V0);
        c.V0 = memory.ReadU32(c.SP + 16);
        memory.WriteU32(c.S1 + 84, c.V0);
        c.V0 = memory.ReadU32(c.SP + 20);
        c.S2 = c.A1;
        memory.WriteU32(c.S1 + 88, c.V0);
        c.V0 = memory.ReadU32(c.SP + 24);
        c.S0 = c.S0 + 1;
        memory.WriteU32(c.S1 + 92, c.V0);
        c.V0 = ((int)c.S0 < 5) ? 1u : 0u;
        if (c.V0 != 0) {
                c.S1 = c.S1 + 32;
                // Each further pass runs as a nested host call instead of a loop iteration, so the
                // host stack grows by one frame per remaining record.
                func_800116AC(c, m);
                return;
        }
            c.S1 = c.S1 + 32;
            // Same epilogue as func_80011610: the saved registers are reloaded and the 72-byte
            // frame is removed.
            c.RA = memory.ReadU32(c.SP + 64);
            c.S5 = memory.ReadU32(c.SP + 60);
            c.S4 = memory.ReadU32(c.SP + 56);
            c.S3 = memory.ReadU32(c.SP + 52);
            c.S2 = memory.ReadU32(c.SP + 48);
            c.S1 = memory.ReadU32(c.SP + 44);
            c.S0 = memory.ReadU32(c.SP + 40);
            c.V0 = 0u;
            c.SP += 72;
            return;
    }

    /// <summary>
    /// Enters at the copy of the first adjusted word, which must already be in V0, with the other
    /// two words at SP+20 and SP+24 and A1 holding the next S2; from there it behaves as the tail
    /// of func_80011750_sv.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800117F4_sv(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        memory.WriteU32(c.S1 + 84, c.V0);
        c.V0 = memory.ReadU32(c.SP + 20);
        c.S2 = c.A1;
        memory.WriteU32(c.S1 + 88, c.V0);
        c.V0 = memory.ReadU32(c.SP + 24);
        c.S0 = c.S0 + 1;
        memory.WriteU32(c.S1 + 92, c.V0);
        c.V0 = ((int)c.S0 < 5) ? 1u : 0u;
        if (c.V0 != 0) {
            {
                c.S1 = c.S1 + 32;
                func_800116AC(c, m);
                return;
            }
        } else {
            c.S1 = c.S1 + 32;
            c.RA = memory.ReadU32(c.SP + 64);
            c.S5 = memory.ReadU32(c.SP + 60);
            c.S4 = memory.ReadU32(c.SP + 56);
            c.S3 = memory.ReadU32(c.SP + 52);
            c.S2 = memory.ReadU32(c.SP + 48);
            c.S1 = memory.ReadU32(c.SP + 44);
            c.S0 = memory.ReadU32(c.SP + 40);
            c.V0 = 0u;
            c.SP += 72;
            return;
        }
    }

    /// <summary>
    /// Calls func_80047FC8 and func_80046D74(1, 1). It then stores two results of func_800A43B8,
    /// wrapped into fixed ranges, and fills the block at the object's +140 from fields of the
    /// record at the object's +8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011844(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        // 32-byte frame saving S0–S2 and RA; S0 stays the fixed block base across all calls, and
        // S2 holds the record at the object's +8.
        c.SP -= 32;
        memory.WriteU32(c.SP + 16, c.S0);
        c.S0 = 528482304u;
        c.V0 = memory.ReadU32(c.S0 + 164);
        memory.WriteU32(c.SP + 28, c.RA);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 20, c.S1);
        c.S2 = memory.ReadU32(c.V0 + 8);
        c.RA = 2147555436u;
        func_80047FC8(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147555448u;
        func_80046D74(c, m);
        c.RA = 2147555456u;
        func_800A43B8(c, m);
        c.V1 = 458096640u;
        c.V1 = c.V1 | 33205u;
        {
            // A signed multiply-high by 458129845 followed by an arithmetic >>5 gives the quotient
            // by 300, and subtracting the sign word rounds it toward zero.
            c.LO = unchecked((uint)((long)((int)c.V0) * (long)((int)c.V1)));
            c.HI = (uint)((((long)((int)c.V0) * (long)((int)c.V1)) >> 32));
        }
        c.V1 = ((uint)((int)c.V0 >> 31));
        c.A3 = c.HI;
        c.A0 = ((uint)((int)c.A3 >> 5));
        c.A0 = c.A0 - c.V1;
        // 300*q is built as ((q*5)*16 - q*5)*4, so the halfword at +98 gets the remainder modulo
        // 300, with the sign of the dividend. Example: 1234 gives q = 4 and stores 34; -7 gives q
        // = 0 and stores -7.
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.V1 = memory.ReadU32(c.S0 + 164);
        c.A0 = c.A0 << 2;
        // S1 is the record at the object's +144, the same record func_80011610 reads as S3.
        c.S1 = memory.ReadU32(c.V1 + 144);
        c.V0 = c.V0 - c.A0;
        memory.WriteU16(c.V1 + 98, ((ushort)c.V0));
        c.RA = 2147555524u;
        func_800A43B8(c, m);
        c.V1 = 2290614272u;
        c.V1 = c.V1 | 34953u;
        {
            // A multiply-high by 2290649225 (negative as an int), plus the dividend, then >>4,
            // gives the quotient by 30 rounded toward zero.
            c.LO = unchecked((uint)((long)((int)c.V0) * (long)((int)c.V1)));
            c.HI = (uint)((((long)((int)c.V0) * (long)((int)c.V1)) >> 32));
        }
        c.V1 = ((uint)((int)c.V0 >> 31));
        // Clears the word at S1+232.
        memory.WriteU32(c.S1 + 232, 0u);
        c.A3 = c.HI;
        c.A0 = c.A3 + c.V0;
        c.A0 = ((uint)((int)c.A0 >> 4));
        c.A0 = c.A0 - c.V1;
        // 30*q is computed as (q*16 - q)*2, and the remainder goes to halfword +0 of S1. Example:
        // 1234 gives q = 41 and stores 4.
        c.V1 = c.A0 << 4;
        c.V1 = c.V1 - c.A0;
        c.V1 = c.V1 << 1;
        c.A0 = memory.ReadU32(c.S0 + 164);
        c.V0 = c.V0 - c.V1;
        memory.WriteU16(c.S1 + 0, ((ushort)c.V0));
        // Words 0, 4 and 24 of the block at the object's +140 are cleared before func_80068788
        // writes from its +28.
        c.V0 = memory.ReadU32(c.A0 + 140);
        memory.WriteU32(c.V0 + 24, 0u);
        c.V0 = memory.ReadU32(c.A0 + 140);
        memory.WriteU32(c.V0 + 4, 0u);
        memory.WriteU32(c.V0 + 0, 0u);
        c.A1 = memory.ReadU32(c.A0 + 140);
        // func_80068788 gets the byte at S2+91 and a pointer to offset 28 of that block.
        c.A0 = memory.ReadU8(c.S2 + 91);
        c.A1 = c.A1 + 28u;
        c.RA = 2147555628u;
        func_80068788(c, m);
        // A2 reloads the object pointer after the call. Words 40..68 of the block then receive, in
        // order: 62, 0, S2's word at +100, 62500, a packed pair of table halfwords, S2's halfword
        // at +98 ORed with 19922944, S2's byte at +90, and 0.
        c.A2 = memory.ReadU32(c.S0 + 164);
        c.V1 = memory.ReadU32(c.A2 + 140);
        c.V0 = 62u;
        memory.WriteU32(c.V1 + 40, c.V0);
        c.V0 = memory.ReadU32(c.A2 + 140);
        c.A1 = 2148401152u;
        memory.WriteU32(c.V0 + 44, 0u);
        c.V1 = memory.ReadU32(c.A2 + 140);
        c.V0 = memory.ReadU32(c.S2 + 100);
        c.A1 = c.A1 + 4576;
        memory.WriteU32(c.V1 + 48, c.V0);
        c.V1 = memory.ReadU32(c.A2 + 140);
        c.V0 = 62500u;
        memory.WriteU32(c.V1 + 52, c.V0);
        c.V1 = memory.ReadU16(c.S2 + 94);
        c.V0 = memory.ReadU16(c.S2 + 96);
        // Each halfword at S2+94 and S2+96 is doubled and masked with 16380, giving a
        // 4-byte-aligned offset into the table func_80011610 uses, so the first halfword of entry
        // (value >> 1) & 4095 is read. Example: 5 gives offset 8, which is entry 2.
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380u;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = memory.ReadU16(c.V0 + 0);
        c.V0 = memory.ReadU16(c.V1 + 0);
        c.V1 = memory.ReadU32(c.A2 + 140);
        // The entry picked by S2+96 fills the high 16 bits and the one picked by S2+94 fills the
        // low 16 bits.
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 19922944u;
        memory.WriteU32(c.V1 + 56, c.V0);
        c.V0 = memory.ReadU16(c.S2 + 98);
        c.V1 = memory.ReadU32(c.A2 + 140);
        c.V0 = c.V0 | c.A0;
        memory.WriteU32(c.V1 + 60, c.V0);
        c.V1 = memory.ReadU32(c.A2 + 140);
        c.V0 = memory.ReadU8(c.S2 + 90);
        memory.WriteU32(c.V1 + 64, c.V0);
        c.V0 = memory.ReadU32(c.A2 + 140);
        memory.WriteU32(c.V0 + 68, 0u);
        // The words at S1+236, +240 and +244 are set to all ones (-1).
        c.V0 = 4294967295u;
        memory.WriteU32(c.S1 + 236, c.V0);
        memory.WriteU32(c.S1 + 240, c.V0);
        memory.WriteU32(c.S1 + 244, c.V0);
        c.RA = memory.ReadU32(c.SP + 28);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.SP += 32;
        return;
    }

}
