/*
 * Keeps a small set of GP-relative globals that drive CdControl_game and CdControlB_game commands
 * and track their completion. func_8006D4CC and func_8006D518 set this state up and install three
 * Cd callbacks, keeping the previous ones in GP slots; func_8006D5C4 hands those back on shutdown.
 * The word at GP+1804 counts outstanding requests. func_8006D9BC and func_8006D5C4 wait in
 * func_8006D960 until it reaches zero, and most branches of func_8006D74C and func_8006D414
 * decrement it while setting the status word at GP+1772 to 2 or 1. The flag word at GP+1740 holds
 * mode bits that these methods test and change, and several bodies pop a 24-byte frame they did
 * not push.
 */
namespace Recompiled;

using System;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;

public static partial class MediEvil_game {

    /// <summary>
    /// Steps the countdown at GP+1764, and when it reaches zero with bit 8 of GP+1740 set, reissues
    /// a command. It pushes no frame but pops 24 bytes, reading RA at SP+20 and S0 at SP+16, so it
    /// must run on a frame of that layout already built by its caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D414(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1764U);
        // This is a signed test. A zero or negative count is left as is, and the decrement into V0
        // is not stored. Example: a count of 3 becomes 2 and is stored; a count of 1 becomes 0 and
        // may trigger the reload below.
        if (((int)(c.V0) <= 0)) {
            c.V0 = (uint)(c.V0 - 1U);
        } else {
            c.V0 = (uint)(c.V0 - 1U);
            mem.WriteU32(c.GP + 1764U, c.V0);
            if ((c.V0 == 0U)) {
                c.V0 = mem.ReadU32(c.GP + 1740U);
                c.V0 = (uint)(c.V0 & 8U);
                // The reload needs bit 8 of the flag word. Without it, a count that reaches zero
                // just falls through to the status update.
                if ((c.V0 == 0U)) {
                    c.V1 = 4294967279U;
                } else {
                    c.V1 = 4294967279U;
                    c.A1 = ((uint)(2148466688U));
                    c.A1 = (uint)(c.A1 - 9004U);
                    c.A2 = ((uint)(2148466688U));
                    c.A2 = (uint)(c.A2 - 9076U);
                    c.V0 = mem.ReadU32(c.GP + 1800U);
                    c.A3 = mem.ReadU32(c.GP + 1752U);
                    c.T0 = mem.ReadU32(c.GP + 1744U);
                    // The flag word is replaced, not edited: it becomes the word at GP+1800 with
                    // bit value 16 cleared.
                    c.V0 = (uint)(c.V0 & c.V1);
                    mem.WriteU32(c.GP + 1740U, c.V0);
                    // Copies GP+1752 into GP+1756 and GP+1744 into GP+1748. func_8006D6D4 later
                    // matches incoming data against GP+1748 and uses GP+1756 as an argument.
                    mem.WriteU32(c.GP + 1756U, c.A3);
                    mem.WriteU32(c.GP + 1748U, c.T0);
                    c.A0 = 27U;
                    c.RA = 2147931256U;
                    CdControl_game(c, m);
                    // GP+1748 is read back after CdControl_game, so the value just stored is what
                    // func_8006CF74 receives along with code 4.
                    c.A1 = mem.ReadU32(c.GP + 1748U);
                    c.A0 = 4U;
                    c.RA = 2147931268U;
                    func_8006CF74(c, m);
                    c.V0 = mem.ReadU32(c.GP + 1740U);
                    mem.WriteU16(c.GP + 1808U, (ushort)(((ushort)(0))));
                    // ORs in bit values 2 and 64 (66) after clearing the halfword at GP+1808.
                    c.V0 = (uint)(c.V0 | 66U);
                    mem.WriteU32(c.GP + 1740U, c.V0);
                    c.V0 = 1U;
                    goto L0;
                }
            }
        }
        // Every path except the reload sets S0 to 1, so the status update below always runs for
        // them. On the reload path it runs only if S0 already holds 1.
        c.S0 = 1U;
        c.V0 = 1U;
        L0:
        if ((c.S0 != c.V0)) {
            c.V1 = 2U;
        } else {
            c.V1 = 2U;
            // Status GP+1772 becomes 2 and the pending count at GP+1804 drops by one; a count of 0
            // wraps to 0xFFFFFFFF under unsigned arithmetic.
            c.V0 = mem.ReadU32(c.GP + 1804U);
            mem.WriteU32(c.GP + 1772U, c.V1);
            c.V0 = (uint)(c.V0 - 1U);
            mem.WriteU32(c.GP + 1804U, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 20U);
        c.S0 = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Full reset. It runs func_8006D518 first, then clears the flag words and counters, sets the
    /// index at GP+1776 to -1 and the status to 2, and ends with func_8006DBD8(0).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D4CC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 24U);
        mem.WriteU32(c.SP + 16U, c.RA);
        c.RA = 2147931356U;
        func_8006D518(c, m);
        // func_8006D74C and func_8006D7B8 scale GP+1776 by 8 to pick a table entry. Here it starts
        // as 0xFFFFFFFF.
        c.V0 = 4294967295U;
        mem.WriteU32(c.GP + 1776U, c.V0);
        c.V0 = 2U;
        mem.WriteU32(c.GP + 1740U, ((uint)(0)));
        mem.WriteU32(c.GP + 1784U, ((uint)(0)));
        mem.WriteU32(c.GP + 1804U, ((uint)(0)));
        mem.WriteU32(c.GP + 1768U, ((uint)(0)));
        mem.WriteU32(c.GP + 1764U, ((uint)(0)));
        mem.WriteU32(c.GP + 1772U, c.V0);
        c.A0 = 0U;
        c.RA = 2147931400U;
        func_8006DBD8(c, m);
        c.RA = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Issues three blocking CdControlB_game commands (9, 14, then 13), waits with CdSync_game(0,
    /// 0), installs three callbacks, and ends with func_800A862C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D518(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 24U);
        c.A0 = 9U;
        c.A2 = ((uint)(2148466688U));
        c.A2 = (uint)(c.A2 - 9076U);
        mem.WriteU32(c.SP + 16U, c.RA);
        c.A1 = 0U;
        c.RA = 2147931444U;
        CdControlB_game(c, m);
        c.A0 = 14U;
        c.A1 = ((uint)(2148466688U));
        c.A1 = (uint)(c.A1 - 9084U);
        c.V0 = 232U;
        // Byte GP+1712 is set to 232 before command 14. func_8006D5C4 sets it to 128 before
        // sending command 14 again with the same pointer.
        mem.WriteU8(c.GP + 1712U, (byte)(c.V0));
        c.A2 = 0U;
        c.RA = 2147931472U;
        CdControlB_game(c, m);
        c.A0 = 13U;
        c.A1 = ((uint)(2148466688U));
        c.A1 = (uint)(c.A1 - 9016U);
        c.V0 = 1U;
        // Both bytes at GP+1780 and GP+1781 are set to 1 before command 13 is sent.
        mem.WriteU8(c.GP + 1780U, (byte)(c.V0));
        mem.WriteU8(c.GP + 1781U, (byte)(c.V0));
        c.A2 = 0U;
        c.RA = 2147931504U;
        CdControlB_game(c, m);
        c.A0 = 0U;
        c.A1 = c.A0;
        c.RA = 2147931516U;
        CdSync_game(c, m);
        c.A0 = ((uint)(2147942400U));
        c.A0 = (uint)(c.A0 - 10592U);
        c.RA = 2147931528U;
        // Each setter returns a value in V0, kept at GP+1732, GP+1736 and GP+1728. func_8006D5C4
        // passes these back to the same setters, so the slots must stay untouched in between.
        CdReadyCallback_game(c, m);
        c.A0 = ((uint)(2147942400U));
        mem.WriteU32(c.GP + 1732U, c.V0);
        c.A0 = (uint)(c.A0 - 10540U);
        c.RA = 2147931544U;
        CdDataCallback_game(c, m);
        c.A0 = ((uint)(2147942400U));
        mem.WriteU32(c.GP + 1736U, c.V0);
        c.A0 = (uint)(c.A0 - 10420U);
        c.RA = 2147931560U;
        CdSyncCallback_game(c, m);
        mem.WriteU32(c.GP + 1728U, c.V0);
        c.RA = 2147931572U;
        func_800A862C(c, m);
        c.RA = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Shutdown. It asks CdControlB_game(1) to fill a status byte in its own 32-byte frame and
    /// branches on bit value 16 of that byte. Both branches then restore the three callbacks saved
    /// by func_8006D518, resend command 14 with GP+1712 set to 128, sync, and end with
    /// func_800A863C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D5C4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 32U);
        c.A0 = 1U;
        c.A1 = 0U;
        c.A2 = (uint)(c.SP + 16U);
        mem.WriteU32(c.SP + 28U, c.RA);
        mem.WriteU32(c.SP + 24U, c.S0);
        c.RA = 2147931616U;
        CdControlB_game(c, m);
        c.V0 = mem.ReadU8(c.SP + 16U);
        c.V0 = (uint)(c.V0 & 16U);
        // If bit 16 is clear, it sends func_8006CF74(5, 0) and blocks in func_8006D960 until the
        // pending count is zero. If bit 16 is set, it goes through func_800AF41C instead.
        if ((c.V0 == 0U)) {
            c.A0 = 5U;
        } else {
            c.A0 = 5U;
            c.A0 = 1U;
            c.RA = 2147931644U;
            func_800AF41C(c, m);
            c.V1 = 2U;
            // func_800AFEC8 runs only when func_800AF41C(1) does not already return 2.
            if ((c.V0 == c.V1)) {
                c.A0 = ((uint)(2148270080U));
            } else {
                c.A0 = ((uint)(2148270080U));
                c.A0 = (uint)(c.A0 + 25736U);
                c.RA = 2147931664U;
                func_800AFEC8(c, m);
            }
            c.S0 = 2U;
            // Busy-waits until func_800AF41C(0) returns 2, polling interrupts each pass. S0 holds
            // the 2 during the loop and is restored from the frame at exit.
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = 0U;
                c.RA = 2147931676U;
                func_800AF41C(c, m);
            } while ((c.V0 != c.S0));
            goto L0;
        }
        c.A1 = 0U;
        c.RA = 2147931700U;
        func_8006CF74(c, m);
        c.RA = 2147931708U;
        func_8006D960(c, m);
        L0:
        c.A0 = mem.ReadU32(c.GP + 1728U);
        c.RA = 2147931720U;
        CdSyncCallback_game(c, m);
        c.A0 = mem.ReadU32(c.GP + 1736U);
        c.RA = 2147931732U;
        CdDataCallback_game(c, m);
        c.A0 = mem.ReadU32(c.GP + 1732U);
        c.RA = 2147931744U;
        CdReadyCallback_game(c, m);
        c.A0 = 14U;
        c.A1 = ((uint)(2148466688U));
        c.A1 = (uint)(c.A1 - 9084U);
        c.V0 = 128U;
        mem.WriteU8(c.GP + 1712U, (byte)(c.V0));
        c.A2 = 0U;
        c.RA = 2147931772U;
        CdControlB_game(c, m);
        c.A0 = 0U;
        c.A1 = c.A0;
        c.RA = 2147931784U;
        CdSync_game(c, m);
        c.RA = 2147931792U;
        func_800A863C(c, m);
        c.RA = mem.ReadU32(c.SP + 28U);
        c.S0 = mem.ReadU32(c.SP + 24U);
        c.SP = (uint)(c.SP + 32U);
        return;
    }

    /// <summary>
    /// Acts only on the low byte of its argument. When that byte is 1, it calls CdGetSector_game
    /// with a count of 8 into the buffer 2652 bytes past the shared base. func_8006D6D4 inspects
    /// the halfwords at offsets +12 and +14 of that buffer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D6A0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 24U);
        c.A0 = (uint)(c.A0 & 255U);
        c.V0 = 1U;
        if ((c.A0 != c.V0)) {
            mem.WriteU32(c.SP + 16U, c.RA);
        } else {
            mem.WriteU32(c.SP + 16U, c.RA);
            c.A0 = ((uint)(2148466688U));
            c.A0 = (uint)(c.A0 + 2652U);
            c.A1 = 8U;
            c.RA = 2147931844U;
            CdGetSector_game(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Calls func_8006CF74 only when the halfword at base+2664 is 352 and bits 10 to 14 of the next
    /// halfword equal GP+1748. Example: a second halfword of 0x2C00 gives (0x2C00 &gt;&gt; 10)
    /// &amp; 31 = 11, which matches when GP+1748 holds 11.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D6D4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 24U);
        c.V0 = ((uint)(2148466688U));
        c.A0 = (uint)(c.V0 + 2664U);
        c.V1 = mem.ReadU16(c.V0 + 2664U);
        c.V0 = 352U;
        if ((c.V1 != c.V0)) {
            mem.WriteU32(c.SP + 16U, c.RA);
        } else {
            mem.WriteU32(c.SP + 16U, c.RA);
            c.V0 = mem.ReadU16(c.A0 + 2U);
            c.V1 = mem.ReadU32(c.GP + 1748U);
            c.V0 = (uint)(c.V0 >> 10);
            c.V0 = (uint)(c.V0 & 31U);
            if ((c.V0 == c.V1)) {
                c.V0 = mem.ReadU32(c.GP + 1740U);
                c.V0 = (uint)(c.V0 & 4U);
                // Bit value 4 of GP+1740 selects the call. If set, it calls func_8006CF74(1,
                // 0x40000000 | GP+1756); if clear, it calls func_8006CF74(5, 0x40000000).
                if ((c.V0 == 0U)) {
                    c.A0 = 1U;
                } else {
                    c.A0 = 1U;
                    c.V0 = mem.ReadU32(c.GP + 1756U);
                    c.A1 = 1073741824U;
                    c.A1 = (uint)(c.V0 | c.A1);
                    goto L0;
                }
                c.A0 = 5U;
                c.A1 = 1073741824U;
                L0:
                c.RA = 2147931964U;
                func_8006CF74(c, m);
            }
        }
        c.RA = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Handles an event code and does nothing while status GP+1772 is nonzero. A low byte of 5 sets
    /// the status to 1. A low byte of 2 acts on the table entry chosen by GP+1776. Any other code
    /// is ignored. Most outcomes set status 2 and decrement GP+1804, but when bit 64 of byte
    /// GP+1720 is set, the branch sets status 1 and leaves the count alone.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D74C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1772U);
        c.SP = (uint)(c.SP - 24U);
        if ((c.V0 != 0U)) {
            mem.WriteU32(c.SP + 16U, c.RA);
        } else {
            mem.WriteU32(c.SP + 16U, c.RA);
            c.A0 = (uint)(c.A0 & 255U);
            c.V0 = 5U;
            // Code 5 falls through to the shared tail at L7, which writes status 1.
            if ((c.A0 == c.V0)) {
                c.V0 = 2U;
            } else {
                c.V0 = 2U;
                if ((c.A0 != c.V0)) {
                    c.V1 = ((uint)(2148466688U));
                    goto L10;
                }
                c.V1 = ((uint)(2148466688U));
                // The entry address is base+2396 + index*8, and only its first word, the kind, is
                // read. Subtracting 2 and testing unsigned below 10 accepts kinds 2 to 11 in one
                // compare. Example: kind 1 gives 0xFFFFFFFF and goes to L9.
                c.V0 = mem.ReadU32(c.GP + 1776U);
                c.V1 = (uint)(c.V1 + 2396U);
                c.V0 = (uint)(c.V0 << 3);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = mem.ReadU32(c.V0);
                c.V1 = (uint)(c.V0 - 2U);
                c.V0 = ((c.V1 < 10U) ? 1U : 0U);
                if ((c.V0 == 0U)) {
                    c.V0 = ((uint)(2148270080U));
                    goto L9;
                }
                c.V0 = ((uint)(2148270080U));
                c.V0 = (uint)(c.V0 + 25824U);
                c.V1 = (uint)(c.V1 << 2);
                c.V1 = (uint)(c.V1 + c.V0);
                // Reads a word from a second table indexed by kind-2 and compares it with five
                // values, each leading to a body below. A word that matches none goes to
                // Dispatcher.Call, and the method returns straight from there.
                c.V0 = mem.ReadU32(c.V1);
                if ((c.V0 == 2147932088U)) {
                    goto L0;
                }
                if ((c.V0 == 2147932256U)) {
                    goto L3;
                }
                if ((c.V0 == 2147932296U)) {
                    goto L4;
                }
                if ((c.V0 == 2147932360U)) {
                    goto L6;
                }
                if ((c.V0 == 2147932476U)) {
                    goto L9;
                }
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                return;
                L0:
                c.V0 = mem.ReadU8(c.GP + 1720U);
                c.V0 = (uint)(c.V0 & 64U);
                if ((c.V0 != 0U)) {
                    c.V0 = 1U;
                    goto L8;
                }
                c.V0 = 1U;
                c.V0 = ((uint)(2148466688U));
                c.V1 = mem.ReadU32(c.GP + 1776U);
                c.V0 = (uint)(c.V0 + 2396U);
                c.V1 = (uint)(c.V1 << 3);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V1 = mem.ReadU32(c.V1);
                c.V0 = 9U;
                if ((c.V1 == c.V0)) {
                    c.V0 = ((c.V1 < c.V0) ? 1U : 0U);
                } else {
                    c.V0 = ((c.V1 < c.V0) ? 1U : 0U);
                    if ((c.V0 != 0U)) {
                        c.V0 = 10U;
                        goto L9;
                    }
                    c.V0 = 10U;
                    if ((c.V1 == c.V0)) {
                        c.V0 = 11U;
                        goto L1;
                    }
                    c.V0 = 11U;
                    if ((c.V1 == c.V0)) {
                        c.A0 = 0U;
                        goto L2;
                    }
                    c.A0 = 0U;
                    goto L9;
                }
                c.A0 = mem.ReadU16(c.GP + 1628U);
                goto L2;
                L1:
                c.V1 = mem.ReadU16(c.GP + 1636U);
                c.V0 = mem.ReadU16(c.GP + 1760U);
                // Takes the signed 32-bit product of two halfwords, mirrored into LO and HI, and
                // shifts it right arithmetically by 12. Example: GP+1636 = 2048 and GP+1760 = 200
                // give 409600 >> 12 = 100.
                long product = ((long)(int)(c.V1) * (long)(int)(c.V0));
                c.LO = ((uint)(product));
                c.HI = ((uint)(product >> 32));
                c.A1 = c.LO;
                c.A0 = ((uint)((int)(c.A1) >> 12));
                c.RA = 2147932216U;
                func_8006DBD8(c, m);
                goto L9;
                L2:
                c.RA = 2147932232U;
                func_8006DBD8(c, m);
                c.V0 = mem.ReadU32(c.GP + 1740U);
                c.V1 = 4294967231U;
                c.V0 = (uint)(c.V0 & c.V1);
                mem.WriteU32(c.GP + 1740U, c.V0);
                goto L9;
                L3:
                c.V0 = mem.ReadU8(c.GP + 1720U);
                c.V0 = (uint)(c.V0 & 64U);
                if ((c.V0 != 0U)) {
                    c.V0 = 2U;
                    goto L7;
                }
                c.V0 = 2U;
                mem.WriteU32(c.GP + 1772U, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1740U);
                c.V1 = mem.ReadU32(c.GP + 1804U);
                c.V0 = (uint)(c.V0 | 1U);
                goto L5;
                L4:
                c.V0 = mem.ReadU8(c.GP + 1720U);
                c.V0 = (uint)(c.V0 & 64U);
                if ((c.V0 != 0U)) {
                    c.V0 = 1U;
                    goto L8;
                }
                c.V0 = 1U;
                c.V0 = 2U;
                c.A0 = 4294967292U;
                mem.WriteU32(c.GP + 1772U, c.V0);
                c.V0 = mem.ReadU32(c.GP + 1740U);
                c.V1 = mem.ReadU32(c.GP + 1804U);
                c.V0 = (uint)(c.V0 & c.A0);
                L5:
                c.V1 = (uint)(c.V1 - 1U);
                mem.WriteU32(c.GP + 1740U, c.V0);
                mem.WriteU32(c.GP + 1804U, c.V1);
                goto L10;
                L6:
                c.V0 = mem.ReadU8(c.GP + 1720U);
                c.V0 = (uint)(c.V0 & 64U);
                if ((c.V0 != 0U)) {
                    c.V0 = 1U;
                    goto L8;
                }
                c.V0 = 1U;
                c.V0 = 2U;
                mem.WriteU32(c.GP + 1772U, c.V0);
                c.V0 = 4294967294U;
                c.A0 = mem.ReadU32(c.GP + 1740U);
                c.V1 = mem.ReadU32(c.GP + 1804U);
                c.V0 = (uint)(c.A0 & c.V0);
                c.V1 = (uint)(c.V1 - 1U);
                // The bit-32 test uses the word read before the write, so clearing bit value 1
                // cannot change its outcome.
                c.A0 = (uint)(c.A0 & 32U);
                mem.WriteU32(c.GP + 1740U, c.V0);
                mem.WriteU32(c.GP + 1804U, c.V1);
                if ((c.A0 == 0U)) {
                    goto L10;
                }
                c.A0 = 0U;
                c.RA = 2147932436U;
                func_8006DBD8(c, m);
                c.V0 = mem.ReadU32(c.GP + 1740U);
                mem.WriteU16(c.GP + 1808U, (ushort)(((ushort)(0))));
                c.V0 = (uint)(c.V0 | 64U);
                mem.WriteU32(c.GP + 1740U, c.V0);
                goto L10;
            }
            // L7 forces status 1, both for code 5 and for the L3 body when bit 64 is set. L8
            // writes whatever V0 holds.
            L7:
            c.V0 = 1U;
            L8:
            mem.WriteU32(c.GP + 1772U, c.V0);
            goto L10;
            L9:
            c.V0 = mem.ReadU32(c.GP + 1804U);
            c.V1 = 2U;
            mem.WriteU32(c.GP + 1772U, c.V1);
            c.V0 = (uint)(c.V0 - 1U);
            mem.WriteU32(c.GP + 1804U, c.V0);
        }
        L10:
        c.RA = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Standalone copy of the L0 body of func_8006D74C. It pushes no frame yet pops 24 bytes and
    /// reads RA at SP+16, so it only works on a frame laid out as func_8006D74C builds it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D7B8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU8(c.GP + 1720U);
        c.V0 = (uint)(c.V0 & 64U);
        if ((c.V0 != 0U)) {
            c.V0 = 1U;
        } else {
            c.V0 = 1U;
            c.V0 = ((uint)(2148466688U));
            c.V1 = mem.ReadU32(c.GP + 1776U);
            c.V0 = (uint)(c.V0 + 2396U);
            c.V1 = (uint)(c.V1 << 3);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V1 = mem.ReadU32(c.V1);
            c.V0 = 9U;
            if ((c.V1 == c.V0)) {
                c.V0 = ((c.V1 < c.V0) ? 1U : 0U);
            } else {
                c.V0 = ((c.V1 < c.V0) ? 1U : 0U);
                if ((c.V0 != 0U)) {
                    c.V0 = 10U;
                    goto L2;
                }
                c.V0 = 10U;
                if ((c.V1 == c.V0)) {
                    c.V0 = 11U;
                    goto L0;
                }
                c.V0 = 11U;
                if ((c.V1 == c.V0)) {
                    c.A0 = 0U;
                    goto L1;
                }
                c.A0 = 0U;
                goto L2;
            }
            c.A0 = mem.ReadU16(c.GP + 1628U);
            goto L1;
            L0:
            c.V1 = mem.ReadU16(c.GP + 1636U);
            c.V0 = mem.ReadU16(c.GP + 1760U);
            long product = ((long)(int)(c.V1) * (long)(int)(c.V0));
            c.LO = ((uint)(product));
            c.HI = ((uint)(product >> 32));
            c.A1 = c.LO;
            c.A0 = ((uint)((int)(c.A1) >> 12));
            c.RA = 2147932216U;
            func_8006DBD8(c, m);
            goto L2;
            L1:
            c.RA = 2147932232U;
            func_8006DBD8(c, m);
            c.V0 = mem.ReadU32(c.GP + 1740U);
            c.V1 = 4294967231U;
            c.V0 = (uint)(c.V0 & c.V1);
            mem.WriteU32(c.GP + 1740U, c.V0);
            goto L2;
        }
        mem.WriteU32(c.GP + 1772U, c.V0);
        goto L3;
        L2:
        c.V0 = mem.ReadU32(c.GP + 1804U);
        c.V1 = 2U;
        mem.WriteU32(c.GP + 1772U, c.V1);
        c.V0 = (uint)(c.V0 - 1U);
        mem.WriteU32(c.GP + 1804U, c.V0);
        L3:
        c.RA = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Copy of the L3 body of func_8006D74C, on the same borrowed 24-byte frame. It writes status 1
    /// if bit 64 of GP+1720 is set; otherwise it writes status 2, sets bit value 1 in GP+1740 and
    /// decrements GP+1804.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D860(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU8(c.GP + 1720U);
        c.V0 = (uint)(c.V0 & 64U);
        if ((c.V0 != 0U)) {
            c.V0 = 2U;
        } else {
            c.V0 = 2U;
            mem.WriteU32(c.GP + 1772U, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1740U);
            c.V1 = mem.ReadU32(c.GP + 1804U);
            c.V0 = (uint)(c.V0 | 1U);
            c.V1 = (uint)(c.V1 - 1U);
            mem.WriteU32(c.GP + 1740U, c.V0);
            mem.WriteU32(c.GP + 1804U, c.V1);
            goto L0;
        }
        c.V0 = 1U;
        mem.WriteU32(c.GP + 1772U, c.V0);
        L0:
        c.RA = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Copy of the L4 body of func_8006D74C, on the borrowed frame. It writes status 1 when GP+1720
    /// bit 64 is set; otherwise it writes status 2, clears the two low bits of GP+1740 and
    /// decrements the pending count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D888(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU8(c.GP + 1720U);
        c.V0 = (uint)(c.V0 & 64U);
        if ((c.V0 != 0U)) {
            c.V0 = 1U;
        } else {
            c.V0 = 1U;
            c.V0 = 2U;
            c.A0 = 4294967292U;
            mem.WriteU32(c.GP + 1772U, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1740U);
            c.V1 = mem.ReadU32(c.GP + 1804U);
            c.V0 = (uint)(c.V0 & c.A0);
            c.V1 = (uint)(c.V1 - 1U);
            mem.WriteU32(c.GP + 1740U, c.V0);
            mem.WriteU32(c.GP + 1804U, c.V1);
            goto L0;
        }
        mem.WriteU32(c.GP + 1772U, c.V0);
        L0:
        c.RA = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Copy of the L6 body of func_8006D74C, on the borrowed frame. Its non-busy path clears bit
    /// value 1. If bit 32 was set, it also calls func_8006DBD8(0), zeroes the halfword at GP+1808
    /// and sets bit value 64.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D8C8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU8(c.GP + 1720U);
        c.V0 = (uint)(c.V0 & 64U);
        if ((c.V0 != 0U)) {
            c.V0 = 1U;
        } else {
            c.V0 = 1U;
            c.V0 = 2U;
            mem.WriteU32(c.GP + 1772U, c.V0);
            c.V0 = 4294967294U;
            c.A0 = mem.ReadU32(c.GP + 1740U);
            c.V1 = mem.ReadU32(c.GP + 1804U);
            c.V0 = (uint)(c.A0 & c.V0);
            c.V1 = (uint)(c.V1 - 1U);
            c.A0 = (uint)(c.A0 & 32U);
            mem.WriteU32(c.GP + 1740U, c.V0);
            mem.WriteU32(c.GP + 1804U, c.V1);
            if ((c.A0 == 0U)) {
                goto L0;
            }
            c.A0 = 0U;
            c.RA = 2147932436U;
            func_8006DBD8(c, m);
            c.V0 = mem.ReadU32(c.GP + 1740U);
            mem.WriteU16(c.GP + 1808U, (ushort)(((ushort)(0))));
            c.V0 = (uint)(c.V0 | 64U);
            mem.WriteU32(c.GP + 1740U, c.V0);
            goto L0;
        }
        mem.WriteU32(c.GP + 1772U, c.V0);
        L0:
        c.RA = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Copy of the L9 tail of func_8006D74C: status 2 and the pending count minus one, then it pops
    /// the caller's 24-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D93C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1804U);
        c.V1 = 2U;
        mem.WriteU32(c.GP + 1772U, c.V1);
        c.V0 = (uint)(c.V0 - 1U);
        mem.WriteU32(c.GP + 1804U, c.V0);
        c.RA = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Blocks until the pending count at GP+1804 is zero, and returns at once if it already is.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D960(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1804U);
        c.SP = (uint)(c.SP - 24U);
        mem.WriteU32(c.SP + 20U, c.RA);
        if ((c.V0 == 0U)) {
            mem.WriteU32(c.SP + 16U, c.S0);
        } else {
            mem.WriteU32(c.SP + 16U, c.S0);
            c.S0 = 5U;
            c.A0 = 0U;
            while (true) {
                // Each pass polls interrupts, calls CdSync_game(0, 0), and waits one VSync_game(0)
                // when the result is 5. It then calls func_8006D060 and rereads the count. A0 is
                // set back to 0 each pass because the calls can change it.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = c.A0;
                c.RA = 2147932548U;
                CdSync_game(c, m);
                if ((c.V0 == c.S0)) {
                    c.A0 = 0U;
                    c.RA = 2147932564U;
                    VSync_game(c, m);
                }
                c.RA = 2147932572U;
                func_8006D060(c, m);
                c.V0 = mem.ReadU32(c.GP + 1804U);
                if ((c.V0 == 0U)) {
                    break;
                }
                c.A0 = 0U;
            }
            c.A0 = 0U;
        }
        c.RA = mem.ReadU32(c.SP + 20U);
        c.S0 = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

    /// <summary>
    /// Takes an index in A0, kept in S0, into two byte tables. It first drains through
    /// func_8006D960 when the pending count is 11 or more, or when bit 32 of GP+1784 is already
    /// set. It then sets bit 32 in GP+1740, sends func_8006CF74(11, 0), passes the index's two-byte
    /// entry to func_8006D008, stores 51 times a second table's byte in GP+1760, and sends
    /// func_8006CF74(10, 0).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8006D9BC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1804U);
        c.SP = (uint)(c.SP - 24U);
        mem.WriteU32(c.SP + 16U, c.S0);
        c.S0 = c.A0;
        // This compare is unsigned, so a count of 11 or more forces the wait.
        c.V0 = ((c.V0 < 11U) ? 1U : 0U);
        if ((c.V0 == 0U)) {
            mem.WriteU32(c.SP + 20U, c.RA);
        } else {
            mem.WriteU32(c.SP + 20U, c.RA);
            c.V0 = mem.ReadU32(c.GP + 1784U);
            c.V0 = (uint)(c.V0 & 32U);
            if ((c.V0 == 0U)) {
                goto L0;
            }
        }
        c.RA = 2147932660U;
        func_8006D960(c, m);
        L0:
        c.V0 = mem.ReadU32(c.GP + 1784U);
        // A zero GP+1784 stays zero; only a word that already has a bit set gains bit 32.
        if ((c.V0 == 0U)) {
            c.V0 = (uint)(c.V0 | 32U);
        } else {
            c.V0 = (uint)(c.V0 | 32U);
            mem.WriteU32(c.GP + 1784U, c.V0);
        }
        c.A0 = 11U;
        c.V0 = mem.ReadU32(c.GP + 1740U);
        c.V0 = (uint)(c.V0 | 32U);
        mem.WriteU32(c.GP + 1740U, c.V0);
        c.A1 = 0U;
        c.RA = 2147932708U;
        func_8006CF74(c, m);
        c.V1 = ((uint)(2148401152U));
        c.V1 = (uint)(c.V1 - 13244U);
        // Entries are two bytes at index*2. Byte 0 goes to A0, and byte 1 splits into its low 7
        // bits (A1) and its top bit (A2). Example: 0x85 gives A1 = 5 and A2 = 1.
        c.V0 = (uint)(c.S0 << 1);
        c.V0 = (uint)(c.V0 + c.V1);
        c.A2 = mem.ReadU8(c.V0 + 1U);
        c.A0 = mem.ReadU8(c.V0);
        c.A1 = (uint)(c.A2 & 127U);
        c.A2 = (uint)(c.A2 >> 7);
        c.RA = 2147932744U;
        func_8006D008(c, m);
        c.A0 = 10U;
        c.V0 = ((uint)(2148401152U));
        c.V0 = (uint)(c.V0 - 13284U);
        c.V0 = (uint)(c.S0 + c.V0);
        c.V1 = mem.ReadU8(c.V0);
        // Computing v*3 and then adding (v*3)<<4 gives v*51. For example, a byte of 5 stores 255,
        // and the largest byte, 255, stores 13005, which still fits the halfword read by the
        // kind-10 branch of func_8006D74C.
        c.V0 = (uint)(c.V1 << 1);
        c.V0 = (uint)(c.V0 + c.V1);
        c.V1 = (uint)(c.V0 << 4);
        c.V0 = (uint)(c.V0 + c.V1);
        mem.WriteU16(c.GP + 1760U, (ushort)(((ushort)(c.V0))));
        c.A1 = 0U;
        c.RA = 2147932796U;
        func_8006CF74(c, m);
        c.RA = mem.ReadU32(c.SP + 20U);
        c.S0 = mem.ReadU32(c.SP + 16U);
        c.SP = (uint)(c.SP + 24U);
        return;
    }

}
