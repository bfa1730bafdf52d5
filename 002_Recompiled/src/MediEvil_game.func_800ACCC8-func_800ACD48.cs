/*
 * Sends command bytes through byte ports whose addresses are read from words near base
 * 2148466688-18768, and uses a three-byte state block at base-18744 to tie the functions together.
 * CD_cw_game writes a command byte and its parameter bytes to those ports. Unless told not to
 * wait, it then spins until state byte 0 turns nonzero or a frame deadline or pass counter runs
 * out. func_800ACCC8 and func_800ACD48 set state bytes and copy an 8-byte stack block into the
 * buffers at base+17776..17792, and CD_flush_game drains the ports and sets byte 0 to 2.
 * CD_vol_game and CD_initvol_game write four bytes through the same ports.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Sdk;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Writes 4 to state byte 2 and, by reading it back, to byte 1. It then copies the 8 bytes at
    /// SP+24 into the buffers at base+17792 and base+17784 and returns 4 in V0. It never lowers SP
    /// itself, but it restores RA, S1 and S0 from SP+40..32 and pops 48 bytes, so it must run on a
    /// 48-byte frame already laid out that way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800ACCC8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = 2148466688;
        c.A0 = c.A0 + 17792;
        c.V0 = 2148466688;
        c.V0 = c.V0 - 18744;
        c.V1 = 4;
        a.WriteU8(c.V0 + 2, (byte)c.V1);
        c.V1 = a.ReadU8(c.V0 + 2);
        c.A1 = c.SP + 24;
        a.WriteU8(c.V0 + 1, (byte)c.V1);
        // A0 is a fixed nonzero address, so the copy branch is the one that runs; the other branch
        // only keeps V1 in step.
        if (c.A0 == 0)
        {
            c.V1 = 7;
        }
        else
        {
            c.V1 = 7;
            c.A2 = uint.MaxValue;
            // V1 counts from 7 down to uint.MaxValue, so the loop copies 8 bytes: after the eighth
            // store V1 goes from 0 to -1 and the break fires before A0 advances.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.A1);
                c.A1 = c.A1 + 1;
                c.V1 = c.V1 - 1;
                a.WriteU8(c.A0, (byte)c.V0);
                if (c.V1 == c.A2)
                {
                    break;
                }
                c.A0 = c.A0 + 1;
            }
            c.A0 = c.A0 + 1;
        }
        // Second copy of the same 8 stack bytes, into the buffer CD_cw_game passes to the callback
        // stored at base-19472.
        c.V1 = 2148466688;
        c.V1 = c.V1 + 17784;
        if (c.V1 == 0)
        {
            c.A1 = c.SP + 24;
        }
        else
        {
            c.A1 = c.SP + 24;
            c.A0 = 7;
            c.A2 = uint.MaxValue;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.A1);
                c.A1 = c.A1 + 1;
                c.A0 = c.A0 - 1;
                a.WriteU8(c.V1, (byte)c.V0);
                if (c.A0 == c.A2)
                {
                    break;
                }
                c.V1 = c.V1 + 1;
            }
            c.V1 = c.V1 + 1;
        }
        // Return code 4 marks this path; func_800ACD48 returns 6.
        c.V0 = 4;
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Same shape as func_800ACCC8, but it writes 5 to state byte 1 and copies it into byte 0, and
    /// it fills base+17776 instead of base+17792. When byte 0 becomes 5, CD_cw_game's wait ends and
    /// it returns -1, with base+17776 copied out to its result pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800ACD48(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = 2148466688;
        c.A0 = c.A0 + 17776;
        c.V0 = 2148466688;
        c.V0 = c.V0 - 18744;
        c.V1 = 5;
        a.WriteU8(c.V0 + 1, (byte)c.V1);
        c.V1 = a.ReadU8(c.V0 + 1);
        c.A1 = c.SP + 24;
        // Byte 0 is what CD_cw_game polls, so this store is the one that can end its wait.
        a.WriteU8(c.V0, (byte)c.V1);
        if (c.A0 == 0)
        {
            c.V1 = 7;
        }
        else
        {
            c.V1 = 7;
            c.A2 = uint.MaxValue;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.A1);
                c.A1 = c.A1 + 1;
                c.V1 = c.V1 - 1;
                a.WriteU8(c.A0, (byte)c.V0);
                if (c.V1 == c.A2)
                {
                    break;
                }
                c.A0 = c.A0 + 1;
            }
            c.A0 = c.A0 + 1;
        }
        c.V1 = 2148466688;
        c.V1 = c.V1 + 17784;
        if (c.V1 == 0)
        {
            c.A1 = c.SP + 24;
        }
        else
        {
            c.A1 = c.SP + 24;
            c.A0 = 7;
            c.A2 = uint.MaxValue;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.A1);
                c.A1 = c.A1 + 1;
                c.A0 = c.A0 - 1;
                a.WriteU8(c.V1, (byte)c.V0);
                if (c.A0 == c.A2)
                {
                    break;
                }
                c.V1 = c.V1 + 1;
            }
            c.V1 = c.V1 + 1;
        }
        c.V0 = 6;
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
    }

    /// <summary>
    /// Forwards straight to LibCd.CdSync with the registers untouched, so the zero A0 and A1 set in
    /// CD_cw_game reach it as they are.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_sync_game(CpuContext c, IMemory m)
    {
        LibCd.CdSync(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_ready_game(CpuContext c, IMemory m)
    {
        LibCd.CdReady(c, m);
    }

    /// <summary>
    /// Issues command byte A0 with parameter bytes at A1; A2 is an optional 8-byte result buffer,
    /// and a nonzero A3 means return right after sending. V0 ends as -2 when a command needing
    /// parameters gets a null A1, -1 on timeout or when state byte 0 reads 5, and 0 otherwise.
    /// Every exit goes through Restore, which undoes the 56-byte frame built below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_cw_game(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 19468);
        // Arguments move into S registers here so they survive the calls that follow.
        c.SP = c.SP - 56;
        a.WriteU32(c.SP + 24, c.S0);
        c.S0 = c.A1;
        a.WriteU32(c.SP + 48, c.S6);
        c.S6 = c.A2;
        a.WriteU32(c.SP + 32, c.S2);
        c.S2 = c.A3;
        a.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 52, c.RA);
        a.WriteU32(c.SP + 44, c.S5);
        a.WriteU32(c.SP + 40, c.S4);
        // The func_800AFEC8 call runs only when the word at base-19468 is 2 or more. The word
        // table at base-19440 supplies one entry per command byte, indexed by cmd*4.
        c.V0 = (int)c.V0 < 2 ? 1 : 0u;
        if (c.V0 != 0)
        {
            a.WriteU32(c.SP + 36, c.S3);
        }
        else
        {
            a.WriteU32(c.SP + 36, c.S3);
            c.V0 = c.S1 & 255;
            c.V0 = c.V0 << 2;
            c.A1 = 2148466688;
            c.A1 = c.A1 + c.V0;
            c.A1 = a.ReadU32(c.A1 - 19440);
            c.A0 = 2148270080;
            c.A0 = c.A0 + 29864;
            c.RA = 2148193192;
            func_800AFEC8(c, m);
        }
        c.V0 = c.S1 & 255;
        c.V1 = c.V0 << 2;
        c.V0 = 2148466688;
        c.V0 = c.V0 + c.V1;
        // The table at base-18896 holds each command's parameter byte count; a nonzero count with
        // a null A1 is rejected with -2.
        c.V0 = a.ReadU32(c.V0 - 18896);
        if (c.V0 == 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            if (c.S0 == 0)
            {
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 19468);
                // This second func_800AFEC8 call needs the same word only above 0, a lower bar
                // than the first.
                if ((int)c.V0 <= 0)
                {
                    c.V0 = 4294967294;
                    Restore(c, a);
                    return;
                }
                c.V0 = 4294967294;
                c.A1 = 2148466688;
                c.A1 = c.A1 + c.V1;
                c.A1 = a.ReadU32(c.A1 - 19440);
                c.A0 = 2148270080;
                c.A0 = c.A0 + 29872;
                c.RA = 2148193276;
                func_800AFEC8(c, m);
                c.V0 = 4294967294;
                Restore(c, a);
                return;
            }
        }
        c.A1 = 0;
        c.RA = 2148193292;
        CD_sync_game(c, m);
        c.V1 = c.S1 & 255;
        c.V0 = 2;
        // Command 2 keeps a copy of its 4 parameter bytes at base-19452..-19449, and command 14
        // keeps its first byte at base-19448.
        if (c.V1 != c.V0)
        {
            c.V0 = 14;
        }
        else
        {
            c.V0 = 14;
            c.A0 = 0;
            c.V0 = c.S0 + c.A0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.V0);
                c.At = 2148466688;
                c.At = c.At + c.A0;
                a.WriteU8(c.At - 19452, (byte)c.V0);
                c.A0 = c.A0 + 1;
                c.V0 = (int)c.A0 < 4 ? 1 : 0u;
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = c.S0 + c.A0;
            }
            c.V0 = c.S0 + c.A0;
            c.V1 = c.S1 & 255;
            c.V0 = 14;
        }
        // V1 holds the command byte on both paths, and V0 is 14 either way.
        if (c.V1 == c.V0)
        {
            c.V0 = a.ReadU8(c.S0);
            c.At = 2148466688;
            a.WriteU8(c.At - 19448, (byte)c.V0);
        }
        c.A1 = 2148466688;
        c.A1 = c.A1 - 18744;
        c.A0 = c.V1 << 2;
        // State byte 0 must be cleared before sending: a nonzero byte left over from an earlier
        // command would end the wait below at once. Byte 1 is also cleared for commands with a
        // nonzero entry in the table at base-19152.
        a.WriteU8(c.A1, (byte)0);
        c.V0 = 2148466688;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0 - 19152);
        c.V1 = 2148466688;
        if (c.V0 == 0)
        {
            c.V1 = c.V1 - 19152;
        }
        else
        {
            c.V1 = c.V1 - 19152;
            a.WriteU8(c.A1 + 1, (byte)0);
        }
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 18768);
        a.WriteU8(c.V0, (byte)0);
        // V1+256 is base-18896, the same count table read above. The count is reread on every
        // pass, so a count of 3 writes param bytes 0..2 to the port at base-18760, and a count of
        // 0 or less sends nothing.
        c.V0 = c.V1 + 256;
        c.V1 = c.A0 + c.V0;
        c.V0 = a.ReadU32(c.V1);
        if ((int)c.V0 <= 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.A1 = c.V1;
            c.V0 = c.S0 + c.A0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 18760);
                c.V0 = a.ReadU8(c.V0);
                a.WriteU8(c.V1, (byte)c.V0);
                c.V0 = a.ReadU32(c.A1);
                c.A0 = c.A0 + 1;
                c.V0 = (int)c.A0 < (int)c.V0 ? 1 : 0u;
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = c.S0 + c.A0;
            }
            c.V0 = c.S0 + c.A0;
        }
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 18764);
        c.At = 2148466688;
        // The command byte is kept at base-19447 for the timeout path before it is written to its
        // port.
        a.WriteU8(c.At - 19447, (byte)c.S1);
        a.WriteU8(c.V0, (byte)c.S1);
        // A nonzero A3 skips all waiting and returns 0.
        if (c.S2 != 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.A0 = uint.MaxValue;
            c.RA = 2148193544;
            VSync_game(c, m);
            // The deadline is the VSync_game(-1) value plus 960, kept at base+17800. base+17804
            // counts passes, and base+17808 holds a fixed address passed to func_800AFEC8 on
            // timeout.
            c.V0 = c.V0 + 960;
            c.A0 = 2148466688;
            c.A0 = c.A0 - 18744;
            c.At = 2148466688;
            a.WriteU32(c.At + 17800, c.V0);
            c.At = 2148466688;
            a.WriteU32(c.At + 17804, 0);
            c.V1 = a.ReadU8(c.A0);
            c.V0 = 2148270080;
            c.V0 = c.V0 + 29888;
            c.At = 2148466688;
            a.WriteU32(c.At + 17808, c.V0);
            // If state byte 0 is already nonzero, the wait loop is skipped.
            if (c.V1 != 0)
            {
                c.A2 = c.S6;
            }
            else
            {
                c.A2 = c.S6;
                c.S5 = 2148466688;
                c.S5 = c.S5 - 19440;
                c.S3 = 2148466688;
                c.S3 = c.S3 - 19312;
                c.S2 = c.A0;
                c.S4 = c.S2 + 1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = uint.MaxValue;
                    c.RA = 2148193632;
                    VSync_game(c, m);
                    bool expired = true;
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 + 17800);
                    // Expires when the deadline is below the current VSync_game(-1) value, or else
                    // when the pass count before incrementing exceeds 3932160. For example, a
                    // deadline of 1960 expires once VSync_game returns 1961; both compares are
                    // signed.
                    c.V1 = (int)c.V1 < (int)c.V0 ? 1 : 0u;
                    if (c.V1 == 0)
                    {
                        c.V0 = 2148466688;
                        c.V0 = a.ReadU32(c.V0 + 17804);
                        c.V1 = c.V0;
                        c.V0 = c.V0 + 1;
                        c.At = 2148466688;
                        a.WriteU32(c.At + 17804, c.V0);
                        c.V0 = 3932160;
                        c.V0 = (int)c.V0 < (int)c.V1 ? 1 : 0u;
                        if (c.V0 == 0)
                        {
                            expired = false;
                        }
                    }
                    if (expired)
                    {
                        c.A0 = 2148270080;
                        c.A0 = c.A0 + 29708;
                        c.RA = 2148193712;
                        // On expiry, func_800AFEC8 receives the last command's entry and the
                        // base-19312 table entries for state bytes 0 and 1, the latter on the
                        // stack at SP+16. CD_flush_game then resets the ports and state, and -1 is
                        // returned.
                        func_800B9B24(c, m);
                        c.A0 = a.ReadU8(c.S2);
                        c.V0 = a.ReadU8(c.S2 + 1);
                        c.A1 = 2148466688;
                        c.A1 = a.ReadU32(c.A1 + 17808);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S3;
                        c.A0 = c.A0 << 2;
                        c.V1 = a.ReadU32(c.V0);
                        c.V0 = 2148466688;
                        c.V0 = a.ReadU8(c.V0 - 19447);
                        c.A0 = c.A0 + c.S3;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S5;
                        a.WriteU32(c.SP + 16, c.V1);
                        c.A2 = a.ReadU32(c.V0);
                        c.A3 = a.ReadU32(c.A0);
                        c.A0 = 2148270080;
                        c.A0 = c.A0 + 29724;
                        c.RA = 2148193788;
                        func_800AFEC8(c, m);
                        c.RA = 2148193796;
                        CD_flush_game(c, m);
                        c.V0 = uint.MaxValue;
                    }
                    else
                    {
                        c.V0 = 0;
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = uint.MaxValue;
                        Restore(c, a);
                        return;
                    }
                    c.V0 = uint.MaxValue;
                    c.RA = 2148193824;
                    // A nonzero result from func_800A92E4 starts servicing; the low 2 bits of the
                    // port at base-18768 are saved in S1 and written back afterwards.
                    func_800A92E4(c, m);
                    if (c.V0 != 0)
                    {
                        c.V0 = 2148466688;
                        c.V0 = a.ReadU32(c.V0 - 18768);
                        c.V0 = a.ReadU8(c.V0);
                        c.S1 = c.V0 & 3;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.RA = 2148193864;
                            func_800AC8A0(c, m);
                            // func_800AC8A0 is called until it returns 0. Bit 4 of its result
                            // calls the pointer at base-19472 with state byte 1 and buffer
                            // base+17784, and bit 2 calls the pointer at base-19476 with state
                            // byte 0 and buffer base+17776; each is skipped when its pointer is
                            // null.
                            c.S0 = c.V0;
                            if (c.S0 == 0)
                            {
                                c.V0 = c.S0 & 4;
                                break;
                            }
                            c.V0 = c.S0 & 4;
                            if (c.V0 == 0)
                            {
                                c.V0 = c.S0 & 2;
                            }
                            else
                            {
                                c.V0 = c.S0 & 2;
                                c.V0 = 2148466688;
                                c.V0 = a.ReadU32(c.V0 - 19472);
                                if (c.V0 != 0)
                                {
                                    c.A0 = a.ReadU8(c.S4);
                                    c.A1 = 2148466688;
                                    c.A1 = c.A1 + 17784;
                                    c.RA = 2148193920;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                                c.V0 = c.S0 & 2;
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = 2148466688;
                                c.V0 = a.ReadU32(c.V0 - 19476);
                                if (c.V0 != 0)
                                {
                                    c.A0 = a.ReadU8(c.S2);
                                    c.A1 = 2148466688;
                                    c.A1 = c.A1 + 17776;
                                    c.RA = 2148193968;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                        }
                        c.V0 = 2148466688;
                        c.V0 = a.ReadU32(c.V0 - 18768);
                        a.WriteU8(c.V0, (byte)c.S1);
                    }
                    c.V0 = a.ReadU8(c.S2);
                    // The wait ends as soon as state byte 0 is nonzero, which func_800ACD48 (5)
                    // and CD_flush_game (2) can set.
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    c.A2 = c.S6;
                }
                c.A2 = c.S6;
            }
            c.A0 = 2148466688;
            c.A0 = c.A0 + 17776;
            // The 8 bytes at base+17776 go to the result pointer only when A2 was nonzero, using
            // the same 8-pass countdown as func_800ACCC8.
            if (c.A2 == 0)
            {
                c.V1 = 7;
            }
            else
            {
                c.V1 = 7;
                c.A1 = uint.MaxValue;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU8(c.A0);
                    c.A0 = c.A0 + 1;
                    c.V1 = c.V1 - 1;
                    a.WriteU8(c.A2, (byte)c.V0);
                    if (c.V1 == c.A1)
                    {
                        break;
                    }
                    c.A2 = c.A2 + 1;
                }
                c.A2 = c.A2 + 1;
            }
            c.A0 = 0;
            c.V0 = 2148466688;
            c.V0 = c.V0 - 18744;
            // Final code is -1 if byte 0 is 5, otherwise 0; for example, byte 0 of 2 after a flush
            // gives 0.
            c.V1 = a.ReadU8(c.V0);
            c.V0 = 5;
            if (c.V1 != c.V0)
            {
                c.V0 = c.A0;
            }
            else
            {
                c.V0 = c.A0;
                c.A0 = uint.MaxValue;
                c.V0 = c.A0;
            }
        }
        Restore(c, a);

        // Reloads every register the prologue saved and releases the 56-byte frame; each exit runs
        // it exactly once.
        static void Restore(CpuContext c, PSMemory a)
        {
            c.RA = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 56;
        }
    }

    /// <summary>
    /// Sends the four bytes at A0: bytes 0 and 1 follow a store of 2 to the port at base-18768, and
    /// bytes 2 and 3 follow a store of 3. A final 32 goes to the port at base-18756. Returns 0 in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_vol_game(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18768);
        c.V0 = 2;
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18760);
        c.V0 = a.ReadU8(c.A0);
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18756);
        c.V0 = a.ReadU8(c.A0 + 1);
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18768);
        c.V0 = 3;
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18764);
        c.V0 = a.ReadU8(c.A0 + 2);
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18760);
        c.V0 = a.ReadU8(c.A0 + 3);
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18756);
        c.V0 = 32;
        a.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0;
    }

    /// <summary>
    /// Drains the port at base-18756: while its low 3 bits are nonzero, it writes 1, 7 and 7 to the
    /// three ports and rereads. It then clears state bytes 2 and 1, sets byte 0 to 2, zeroes two
    /// ports and stores 4901 in the word whose address is held at base-18752.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_flush_game(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18768);
        c.V0 = 1;
        a.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 18756);
        c.V0 = a.ReadU8(c.V0);
        c.V0 = c.V0 & 7;
        // If the low 3 bits are already zero, the loop is skipped entirely.
        if (c.V0 == 0)
        {
            c.A0 = 1;
        }
        else
        {
            c.A0 = 1;
            c.V1 = 7;
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 18768);
                a.WriteU8(c.V0, (byte)c.A0);
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 18756);
                a.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 18760);
                a.WriteU8(c.V0, (byte)c.V1);
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 18756);
                c.V0 = a.ReadU8(c.V0);
                c.V0 = c.V0 & 7;
            } while (c.V0 != 0);
        }
        c.V1 = 2148466688;
        c.V1 = c.V1 - 18744;
        a.WriteU8(c.V1 + 2, (byte)0);
        c.V0 = a.ReadU8(c.V1 + 2);
        a.WriteU8(c.V1 + 1, (byte)c.V0);
        c.A0 = 2148466688;
        c.A0 = a.ReadU32(c.A0 - 18768);
        c.V0 = 2;
        // Byte 0 set to 2 is nonzero, so it can end CD_cw_game's wait, which then returns 0.
        a.WriteU8(c.V1, (byte)c.V0);
        a.WriteU8(c.A0, (byte)0);
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 18756);
        a.WriteU8(c.V0, (byte)0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18752);
        c.V0 = 4901;
        a.WriteU32(c.V1, c.V0);
    }

    /// <summary>
    /// Sets halfwords in the block whose address is held at base-18748, then sends the fixed bytes
    /// 128, 0, 128, 0 the way CD_vol_game sends its four, using an 8-byte stack area. Returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CD_initvol_game(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18748);
        c.V0 = a.ReadU16(c.V1 + 440);
        // Offsets 384 and 386 get 16383 only when the halfwords at 440 and 442 are both zero;
        // offsets 432, 434 and 426 are set in every case.
        if (c.V0 != 0)
        {
            c.SP = c.SP - 8;
        }
        else
        {
            c.SP = c.SP - 8;
            c.V0 = a.ReadU16(c.V1 + 442);
            if (c.V0 != 0)
            {
                c.V0 = 16383;
            }
            else
            {
                c.V0 = 16383;
                a.WriteU16(c.V1 + 384, (ushort)c.V0);
                a.WriteU16(c.V1 + 386, (ushort)c.V0);
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 18748);
            }
        }
        c.V0 = 16383;
        a.WriteU16(c.V1 + 432, (ushort)c.V0);
        a.WriteU16(c.V1 + 434, (ushort)c.V0);
        c.V0 = 49153;
        a.WriteU16(c.V1 + 426, (ushort)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18768);
        c.V0 = 128;
        // Builds the 4-byte layout CD_vol_game reads from A0: SP+0 and SP+2 hold 128, and SP+1 and
        // SP+3 hold 0.
        a.WriteU8(c.SP + 2, (byte)c.V0);
        a.WriteU8(c.SP, (byte)c.V0);
        c.V0 = 2;
        a.WriteU8(c.SP + 3, (byte)0);
        a.WriteU8(c.SP + 1, (byte)0);
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18760);
        c.V0 = a.ReadU8(c.SP);
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18756);
        c.V0 = a.ReadU8(c.SP + 1);
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18768);
        c.V0 = 3;
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18764);
        c.V0 = a.ReadU8(c.SP + 2);
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18760);
        c.V0 = a.ReadU8(c.SP + 3);
        a.WriteU8(c.V1, (byte)c.V0);
        c.V1 = 2148466688;
        c.V1 = a.ReadU32(c.V1 - 18756);
        c.V0 = 32;
        a.WriteU8(c.V1, (byte)c.V0);
        c.V0 = 0;
        c.SP = c.SP + 8;
    }
}
