/*
 * Routines that act on an emulated CPU context the way MIPS code would: arguments arrive in A0/A1,
 * results leave in V0, and memory is reached through PSMemory. Most entries pass straight to
 * LibCd. A few others read fixed tables near 0x801D0000: CdSetDebug_main swaps a word, and
 * CdComstr and CdIntstr index pointer tables with a shared fallback. CdIntToPos_main and
 * CdPosToInt_main convert between an integer and three packed BCD bytes with a 150 offset, and
 * undo each other for in-range values. The two func_801B85xx routines build a stack frame and call
 * func_801B7760 with fixed arguments.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;

namespace Recompiled;

public static partial class MediEvil_main {
    /// <summary>
    /// Sets up a 24-byte frame and saves the caller's RA at SP+16. It then calls func_801B7760 with
    /// A0 = 0xF0000003 and A1 = 64. RA must be reloaded from the frame afterwards because the call
    /// sequence overwrites it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B85A4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.A0 = 4026531840;
        c.A0 = c.A0 | 3;
        c.A1 = 64;
        // RA is loaded with a fixed return address, as a MIPS jal would do, so callee code that
        // reads RA sees this value.
        c.RA = 2149287356;
        func_801B7760(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// Same sequence and arguments as func_801B85A4; only the return address loaded into RA
    /// differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B85CC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        mem.WriteU32(c.SP + 16, c.RA);
        c.A0 = 4026531840;
        c.A0 = c.A0 | 3;
        c.A1 = 64;
        c.RA = 2149287396;
        func_801B7760(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
    /// <summary>
    /// These wrappers pass c and m straight to LibCd and leave the registers untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdStatus_main(CpuContext c, IMemory m) {
        LibCd.CdStatus(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdMode_main(CpuContext c, IMemory m) {
        LibCd.CdMode(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdLastCom(CpuContext c, IMemory m) {
        LibCd.CdLastCom(c, m);
    }
    /// <summary>
    /// Returns the address 0x801D0004 in V0 without touching memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B8630(CpuContext c, IMemory m) {
        c.V0 = 2149384192;
        c.V0 = c.V0 + 4;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReset(CpuContext c, IMemory m) {
        LibCd.CdReset(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdFlush(CpuContext c, IMemory m) {
        LibCd.CdFlush(c, m);
    }
    /// <summary>
    /// Swaps the word at 0x801D0000-12. The previous value goes out in V0 and A0 is stored in its
    /// place, so passing the returned value back restores the old word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSetDebug_main(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2149384192;
        c.V0 = mem.ReadU32(c.V0 - 12);
        c.At = 2149384192;
        mem.WriteU32(c.At - 12, c.A0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdComstr(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Only the low byte of A0 counts, so 0x105 selects entry 5.
        c.A0 = c.A0 & 255;
        c.V0 = (uint)((c.A0 < 28) ? 1 : 0);
        // For codes 0 to 27, V0 is read from a table of 28 four-byte entries starting at
        // 0x801D0010; for example, code 5 reads 0x801D0024.
        if (c.V0 != 0) {
            c.V0 = c.A0 << 2;
            c.At = 2149384192;
            c.At = c.At + c.V0;
            c.V0 = mem.ReadU32(c.At + 16);
            return;
        }
        // Codes 28 and above all get the fallback address 0x801C0538, which is returned as a value
        // and not read from memory.
        c.V0 = 2149318656;
        c.V0 = c.V0 + 1336;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdIntstr(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = c.A0 & 255;
        c.V0 = (uint)((c.A0 < 7) ? 1 : 0);
        // Same scheme as CdComstr, but with 7 entries starting at 0x801D0090. Code 3 reads
        // 0x801D009C, and codes 7 and above get the same 0x801C0538 fallback.
        if (c.V0 != 0) {
            c.V0 = c.A0 << 2;
            c.At = 2149384192;
            c.At = c.At + c.V0;
            c.V0 = mem.ReadU32(c.At + 144);
            return;
        }
        c.V0 = 2149318656;
        c.V0 = c.V0 + 1336;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSync_main(CpuContext c, IMemory m) {
        LibCd.CdSync(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReady_main(CpuContext c, IMemory m) {
        LibCd.CdReady(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdSyncCallback_main(CpuContext c, IMemory m) {
        LibCd.CdSyncCallback(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReadyCallback_main(CpuContext c, IMemory m) {
        LibCd.CdReadyCallback(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControl_main(CpuContext c, IMemory m) {
        LibCd.CdControl(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControlF_main(CpuContext c, IMemory m) {
        LibCd.CdControlF(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdControlB_main(CpuContext c, IMemory m) {
        LibCd.CdControlB(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdMix_main(CpuContext c, IMemory m) {
        LibCd.CdMix(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdGetSector_main(CpuContext c, IMemory m) {
        LibCd.CdGetSector(c, m);
    }
    /// <summary>
    /// Forwards to the same LibCd.CdGetSector as CdGetSector_main.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdGetSector2_main(CpuContext c, IMemory m) {
        LibCd.CdGetSector(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdDataCallback_main(CpuContext c, IMemory m) {
        LibCd.CdDataCallback(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdDataSync_main(CpuContext c, IMemory m) {
        LibCd.CdDataSync(c, m);
    }
    /// <summary>
    /// Adds 150 to the integer in A0 and writes three packed BCD bytes at the pointer in A1:
    /// minutes, seconds and frames at offsets 0, 1 and 2, with 75 frames per second and 60 seconds
    /// per minute. V0 returns that pointer. For example, 4500 becomes 4650, which is 62 s 0 f, or 1
    /// min 2 s, written as 01 02 00.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdIntToPos_main(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = 458096640;
        c.V1 = c.V1 | 33205;
        c.A0 = c.A0 + 150;
        // HI of the product with 0x1B4E81B5, shifted right 3 and corrected by the sign bit, is
        // A0/75 truncated toward zero; A3 keeps this whole-second count.
        long tmp = (long)(int)c.A0 * (long)(int)c.V1;
        c.LO = (uint)tmp;
        c.HI = (uint)((tmp >> 32) & 0xFFFFFFFFU);
        c.V0 = c.A1;
        c.A1 = 2290614272;
        c.A1 = c.A1 | 34953;
        c.V1 = c.HI;
        c.A3 = (uint)((int)c.V1 >> 3);
        c.V1 = (uint)((int)c.A0 >> 31);
        c.A3 = c.A3 - c.V1;
        tmp = (long)(int)c.A3 * (long)(int)c.A1;
        c.LO = (uint)tmp;
        c.HI = (uint)((tmp >> 32) & 0xFFFFFFFFU);
        // Multiplying by 0x66666667 and taking HI>>2 divides by 10; this splits each value below
        // into BCD tens and units.
        c.T1 = 1717960704;
        c.T1 = c.T1 | 26215;
        c.A1 = c.A3 << 2;
        c.A1 = c.A1 + c.A3;
        c.V1 = c.A1 << 4;
        c.A2 = c.HI;
        c.V1 = c.V1 - c.A1;
        // With A1 = 5*A3, the expression A1*16-A1 forms 75*A3, so A0 keeps the frame remainder 0
        // to 74.
        c.A0 = c.A0 - c.V1;
        tmp = (long)(int)c.A0 * (long)(int)c.T1;
        c.LO = (uint)tmp;
        c.HI = (uint)((tmp >> 32) & 0xFFFFFFFFU);
        c.V1 = (uint)((int)c.A3 >> 31);
        // The 0x88888889 product's HI, plus A3 and shifted right 5, gives A3/60 in T0 as minutes;
        // A3 minus 60 times that leaves the seconds.
        c.T0 = c.A2 + c.A3;
        c.T0 = (uint)((int)c.T0 >> 5);
        c.T0 = c.T0 - c.V1;
        c.V1 = c.T0 << 4;
        c.V1 = c.V1 - c.T0;
        c.A1 = c.HI;
        c.V1 = c.V1 << 2;
        c.A3 = c.A3 - c.V1;
        tmp = (long)(int)c.A3 * (long)(int)c.T1;
        c.LO = (uint)tmp;
        c.HI = (uint)((tmp >> 32) & 0xFFFFFFFFU);
        c.V1 = (uint)((int)c.A0 >> 31);
        c.A1 = (uint)((int)c.A1 >> 2);
        c.A1 = c.A1 - c.V1;
        c.A2 = c.A1 << 4;
        c.V1 = c.A1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V1 = c.V1 << 1;
        c.A0 = c.A0 - c.V1;
        c.T3 = c.HI;
        // Each BCD byte is tens<<4 plus units, so 37 frames are stored as 0x37.
        c.A2 = c.A2 + c.A0;
        c.V1 = (uint)((int)c.A3 >> 31);
        tmp = (long)(int)c.T0 * (long)(int)c.T1;
        c.LO = (uint)tmp;
        c.HI = (uint)((tmp >> 32) & 0xFFFFFFFFU);
        mem.WriteU8(c.V0 + 2, (byte)c.A2);
        c.A0 = (uint)((int)c.T3 >> 2);
        c.A0 = c.A0 - c.V1;
        c.A1 = c.A0 << 4;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 1;
        c.A3 = c.A3 - c.V1;
        c.A1 = c.A1 + c.A3;
        c.V1 = (uint)((int)c.T0 >> 31);
        mem.WriteU8(c.V0 + 1, (byte)c.A1);
        c.T1 = c.HI;
        c.A0 = (uint)((int)c.T1 >> 2);
        c.A0 = c.A0 - c.V1;
        c.A1 = c.A0 << 4;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 1;
        c.T0 = c.T0 - c.V1;
        c.A1 = c.A1 + c.T0;
        mem.WriteU8(c.V0, (byte)c.A1);
    }
    /// <summary>
    /// Reads three packed BCD bytes at A0 and returns ((minutes*60 + seconds)*75 + frames) - 150 in
    /// V0. Each byte is decoded as high nibble times 10 plus low nibble, so 00 02 00 gives 0 and 01
    /// 02 00 gives 4500.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdPosToInt_main(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = mem.ReadU8(c.A0);
        c.A2 = mem.ReadU8(c.A0 + 1);
        c.A1 = c.V1 >> 4;
        c.V0 = c.A1 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = c.V0 << 1;
        c.V1 = c.V1 & 15;
        c.V0 = c.V0 + c.V1;
        // Shift-and-subtract sequences replace multiplies: x<<4 minus x, then <<2, is 60x, and
        // 5y<<4 minus 5y is 75y.
        c.A1 = c.V0 << 4;
        c.A1 = c.A1 - c.V0;
        c.A1 = c.A1 << 2;
        c.V1 = c.A2 >> 4;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        c.A2 = c.A2 & 15;
        c.V0 = c.V0 + c.A2;
        c.A1 = c.A1 + c.V0;
        c.V1 = c.A1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V0 = c.V1 << 4;
        c.A1 = mem.ReadU8(c.A0 + 2);
        c.V0 = c.V0 - c.V1;
        c.A0 = c.A1 >> 4;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.V1 = c.V1 << 1;
        c.A1 = c.A1 & 15;
        c.V1 = c.V1 + c.A1;
        c.V0 = c.V0 + c.V1;
        // Positions before 00 02 00 wrap below zero; for example, 00 00 00 returns 0xFFFFFF6A,
        // which is -150.
        c.V0 = c.V0 - 150;
    }
}
