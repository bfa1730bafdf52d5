/*
 * Resets the block whose address is stored at 0x801D0490 and picks a mode for it from the object
 * passed in A0 (kept in S0). It then drains a signed per-index counter in the table at 0x801D0484
 * through the routine stored at 0x801D044C. If halfword +0x04 of the block has bit 0x200 set, it
 * runs a fixed sequence of byte writes and waits built on func_801BFE90, func_801BDB8C,
 * func_801BDC1C and func_801BFEB0. That sequence returns 0 in every outcome. Otherwise V0 returns
 * 0 or 1, decided by bytes at S0+0x50 and S0+0x37.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801BD2E0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // A 0x20-byte frame holds S0, S1 and RA at +0x10, +0x14 and +0x18. Every exit, including
        // each early goto, must pass through EPILOGUE so that they are restored.
        c.SP -= 0x20;
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        c.V1 = 0x801D_0000;
        // The block pointer is read again after each call instead of being held in a register, so
        // a callee that changes 0x801D0490 is seen here.
        c.V1 = mem.ReadU32(c.V1 + 0x0490);
        c.V0 = 0x40;
        mem.WriteU32(c.SP + 0x18, c.RA);
        mem.WriteU32(c.SP + 0x14, c.S1);
        // +0x0A is written 0x40 and then 0 back to back, before +0x08 and +0x0E are set. Keep both
        // writes and their order as they are.
        mem.WriteU16(c.V1 + 0x0A, (ushort)c.V0);
        c.V0 = 0xD;
        mem.WriteU16(c.V1 + 0x0A, 0);
        mem.WriteU16(c.V1 + 0x08, (ushort)c.V0);
        c.V0 = 0x88;
        mem.WriteU16(c.V1 + 0x0E, (ushort)c.V0);
        // The value passed to func_801BFE90 is 0x50 when the byte at S0+0xE8 is 8, otherwise 0x91.
        c.V1 = mem.ReadU8(c.S0 + 0xE8);
        c.V0 = 0x8;
        if (c.V1 != c.V0) {
            c.A0 = 0x91;
        } else {
            c.A0 = 0x91;
            c.A0 = 0x50;
        }
        c.RA = 0x801BD334;
        func_801BFE90(c, m);
        // The word at 0x801D046C is an index. When it is nonzero, +0x0A gets 0x3003, and when it
        // is zero, 0x1003. The same index, times 4, selects this object's counter in the table at
        // 0x801D0484.
        c.V0 = 0x801D_0000;
        c.V0 = mem.ReadU32(c.V0 + 0x046C);
        c.A0 = 0x801D_0000;
        c.A0 = mem.ReadU32(c.A0 + 0x0490);
        if (c.V0 == 0) {
            c.V1 = 0x1003;
        } else {
            c.V1 = 0x1003;
            c.V1 = 0x3003;
        }
        c.V0 <<= 2;
        mem.WriteU16(c.A0 + 0x0A, (ushort)c.V1);
        c.At = 0x801D_0000;
        c.At += c.V0;
        c.V0 = mem.ReadU32(c.At + 0x0484);
        c.V1 = 0x801D_0000;
        // The counter is compared as signed. A negative counter skips both the drain loop and the
        // callbacks below. Zero skips only the loop.
        if ((int)c.V0 < 0) {
            c.V1 += 0x0484;
        } else {
            c.V1 += 0x0484;
            if ((int)c.V0 > 0) {
                c.S1 = c.V1;
                // loop_1:
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = 0x801D_0000;
                    // The index and the routine address are reread on every pass, so a callback
                    // may change either one between calls.
                    c.V1 = mem.ReadU32(c.V1 + 0x046C);
                    c.V1 <<= 2;
                    c.V1 += c.S1;
                    c.V0 = mem.ReadU32(c.V1);
                    c.V0 -= 1;
                    c.A0 = c.V0 << 4;
                    c.A0 -= c.V0;
                    c.A0 <<= 4;
                    mem.WriteU32(c.V1, c.V0);
                    c.V0 = mem.ReadU32(c.S0 + 0x000C);
                    c.V1 = 0x801D_0000;
                    c.V1 = mem.ReadU32(c.V1 + 0x044C);
                    c.A0 += c.V0;
                    c.RA = 0x801BD3C4;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                    c.V0 = 0x801D_0000;
                    c.V0 = mem.ReadU32(c.V0 + 0x046C);
                    c.V0 <<= 2;
                    c.V0 += c.S1;
                    c.V0 = mem.ReadU32(c.V0);
                } while ((int)c.V0 > 0);
            }
            c.V0 = 0x801D_0000;
            c.V0 = mem.ReadU32(c.V0 + 0x046C);
            c.V1 = 0x801D_0000;
            c.V1 += 0x0484;
            c.V0 <<= 2;
            c.A1 = c.V0 + c.V1;
            c.V0 = mem.ReadU32(c.A1);
            // Reaching exactly zero stores -1 before the two callbacks. From then on the signed
            // test above skips this whole section until something resets the counter.
            if (c.V0 != 0) {
                c.V1 = 0xFFFFFFFF;
            } else {
                c.V1 = 0xFFFFFFFF;
                c.A0 = c.S0;
                c.V0 = 0x801D_0000;
                c.V0 = mem.ReadU32(c.V0 + 0x044C);
                mem.WriteU32(c.A1, c.V1);
                c.RA = 0x801BD428;
                // The routines at 0x801D044C and 0x801D0450 are each called with A0 = S0, in that
                // order.
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                c.V0 = 0x801D_0000;
                c.V0 = mem.ReadU32(c.V0 + 0x0450);
                c.A0 = c.S0;
                c.RA = 0x801BD43C;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
        }
        c.V1 = 0x801D_0000;
        c.V1 = mem.ReadU32(c.V1 + 0x0490);
        c.V0 = mem.ReadU16(c.V1 + 0x04);
        c.V0 &= 0x200;
        // Bit 0x200 of +0x04 decides which way the method ends. First 0x10 is ORed into +0x0A,
        // then the bit is tested again.
        if (c.V0 != 0) {
            c.V0 = mem.ReadU16(c.V1 + 0x0A);
            c.V0 |= 0x10;
            mem.WriteU16(c.V1 + 0x0A, (ushort)c.V0);
            c.V0 = mem.ReadU16(c.V1 + 0x04);
            c.V0 &= 0x200;
            if (c.V0 == 0) {
                // If the bit cleared after the OR, 0xFFFFFF7F is stored into the word that
                // 0x801D048C points to. Control then falls through to the flag-based result.
                c.V0 = 0xFFFFFF7F;
            } else {
                c.V0 = 0xFFFFFF7F;
                // loop_4:
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.RA = 0x801BD488;
                    func_801BFEB0(c, m);
                    if (c.V0 != 0) {
                        break;
                    }
                    c.A0 = 0x64;
                } while (true);
                c.A0 = 0x64;
                c.V1 = 0x801D_0000;
                c.V1 = mem.ReadU32(c.V1 + 0x0490);
                c.V0 = 0x1;
                // The byte at the block's start is written 1, then 0x42, then 1. After each write
                // come func_801BFE90 and func_801BDB8C. A zero from func_801BDB8C ends the method
                // with 0; otherwise func_801BDC1C follows.
                mem.WriteU8(c.V1, (byte)c.V0);
                c.RA = 0x801BD4A4;
                func_801BFE90(c, m);
                c.RA = 0x801BD4AC;
                func_801BDB8C(c, m);
                if (c.V0 == 0) {
                    c.V0 = 0;
                    goto EPILOGUE;
                }
                c.V0 = 0;
                c.RA = 0x801BD4BC;
                func_801BDC1C(c, m);
                c.V0 = 0x801D_0000;
                c.V0 = mem.ReadU32(c.V0 + 0x0490);
                c.A0 = 0x1AE;
                c.V0 = mem.ReadU8(c.V0);
                c.RA = 0x801BD4D4;
                func_801BFE90(c, m);
                // loop_5:
                while (true) {
                    c.V0 = 0x801D_0000;
                    c.V0 = mem.ReadU32(c.V0 + 0x048C);
                    c.V0 = mem.ReadU32(c.V0);
                    c.V0 &= 0x80;
                    if (c.V0 != 0) {
                        break;
                    }
                    c.A0 = 0x3C;
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.RA = 0x801BD4E4;
                    func_801BFEB0(c, m);
                    if (c.V0 != 0) {
                        c.V0 = 0;
                        goto EPILOGUE;
                    }
                    c.V0 = 0;
                }
                c.A0 = 0x3C;
                c.V1 = 0x801D_0000;
                c.V1 = mem.ReadU32(c.V1 + 0x0490);
                c.V0 = 0x42;
                mem.WriteU8(c.V1, (byte)c.V0);
                c.RA = 0x801BD520;
                func_801BFE90(c, m);
                c.RA = 0x801BD528;
                func_801BDB8C(c, m);
                if (c.V0 == 0) {
                    c.V0 = 0;
                    goto EPILOGUE;
                }
                c.V0 = 0;
                c.RA = 0x801BD538;
                func_801BDC1C(c, m);
                c.V0 = 0x801D_0000;
                c.V0 = mem.ReadU32(c.V0 + 0x0490);
                c.A0 = 0x1AE;
                c.V0 = mem.ReadU8(c.V0);
                c.RA = 0x801BD550;
                func_801BFE90(c, m);
                // loop_7:
                while (true) {
                    c.V0 = 0x801D_0000;
                    c.V0 = mem.ReadU32(c.V0 + 0x048C);
                    c.V0 = mem.ReadU32(c.V0);
                    c.V0 &= 0x80;
                    if (c.V0 != 0) {
                        break;
                    }
                    c.A0 = 0x3C;
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.RA = 0x801BD560;
                    func_801BFEB0(c, m);
                    if (c.V0 != 0) {
                        c.V0 = 0;
                        goto EPILOGUE;
                    }
                    c.V0 = 0;
                }
                c.A0 = 0x3C;
                c.V1 = 0x801D_0000;
                c.V1 = mem.ReadU32(c.V1 + 0x0490);
                c.V0 = 0x1;
                mem.WriteU8(c.V1, (byte)c.V0);
                c.RA = 0x801BD59C;
                func_801BFE90(c, m);
                c.RA = 0x801BD5A4;
                func_801BDB8C(c, m);
                if (c.V0 == 0) {
                    c.V0 = 0;
                    goto EPILOGUE;
                }
                c.V0 = 0;
                c.RA = 0x801BD5B4;
                func_801BDC1C(c, m);
                c.V1 = 0x801D_0000;
                c.V1 = mem.ReadU32(c.V1 + 0x0490);
                c.V0 = 0;
                // The byte read into V1 is not returned. V0 is 0.
                c.V1 = mem.ReadU8(c.V1);
                goto EPILOGUE;
            }
            c.V1 = 0x801D_0000;
            c.V1 = mem.ReadU32(c.V1 + 0x048C);
            mem.WriteU32(c.V1, c.V0);
        }
        // The result is 1 when the byte at S0+0x50 is 0. Otherwise it is 1 only when the byte at
        // S0+0x37 is also 0, and 0 if that byte is nonzero.
        c.V0 = mem.ReadU8(c.S0 + 0x50);
        if (c.V0 == 0) {
            c.V0 = 0x1;
        } else {
            c.V0 = 0x1;
            c.V1 = mem.ReadU8(c.S0 + 0x37);
            if (c.V1 != 0) {
                c.V0 = 0;
            } else {
                c.V0 = 0;
                c.V0 = 0x1;
            }
        }
        EPILOGUE:
        c.RA = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
    }
}
