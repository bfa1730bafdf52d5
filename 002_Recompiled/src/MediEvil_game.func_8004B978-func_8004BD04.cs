/*
 * Works off a shared record whose address is the word at 528482304 + 164, with registers kept in
 * CpuContext, memory reached through PSMemory, and stack frames emulated by moving SP. One routine
 * rescales two groups of three bytes from one block into another by a factor taken from the
 * record. Another calls func_8003BAF0 once or for each node of a linked list, then calls
 * func_800361B4 and, when that returns nonzero, func_8004B30C. func_8004BB74 reads a small state
 * value and jumps through a five-word address table to handlers that close the stack frame it
 * opened. func_8004BCA0 and func_8004BD04 call their helpers only when that state value is 1 to 4.
 */
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Writes bytes 16 to 18 and 20 to 22 of the block at A1 from the same bytes of the block at
    /// A0, leaving bytes 19 and 23 alone. Bytes 16 to 18 are scaled by about 4096*4096/T0 and bytes
    /// 20 to 22 by T0, each as product &gt;&gt; 12 clamped to 255.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004B978(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V1 = (uint)(short)(a.ReadU16(c.V0 + 48));
        c.V1 = c.V1 - 4096;
        // The shift-add chain computes 2800 * (h - 4096) and then adds 4096 * 4096, so T0 = 4096 +
        // 2800*(h-4096)/4096 in 12-bit fixed point. For h = 5120: 2867200 + 16777216 = 19644416,
        // and >> 12 gives T0 = 4796; h = 4096 gives T0 = 4096.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 4;
        c.V1 = 16777216;
        c.V0 = c.V0 + c.V1;
        c.T0 = (uint)((int)c.V0 >> 12);
        // 4096 / (T0 >> 6), shifted back up by 6 into A3, approximates 4096*4096 / T0 with the low
        // bits lost. T0 = 4796 gives 4096 / 74 = 55 and A3 = 3520; T0 = 4096 gives 64 and A3 =
        // 4096.
        c.V1 = c.T0 >> 6;
        c.V0 = 4096;
        // The divide runs only for a nonzero divisor; otherwise LO keeps whatever it held before.
        if (c.V1 != 0) {
            c.LO = c.V0 / c.V1;
            c.HI = c.V0 % c.V1;
        }
        c.V0 = c.LO;
        c.V1 = a.ReadU8(c.A0 + 16);
        c.A3 = c.V0 << 6;
        {
            // Signed 64-bit multiply into LO/HI. Only LO is used, and >> 12 removes the 12-bit
            // fraction: byte 200 with A3 = 3520 gives 704000 >> 12 = 171.
            long r = (long)(int)c.V1 * (long)(int)c.A3;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.V0 = c.LO;
        c.V1 = c.V0 >> 12;
        // Values of 256 or more are clamped to 255 so the result fits the byte written at A1 + 16.
        c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
        if (c.V0 == 0) {
            c.A2 = 255;
        }
        else {
            c.A2 = 255;
            c.A2 = c.V1;
        }
        a.WriteU8(c.A1 + 16, (byte)c.A2);
        c.V0 = a.ReadU8(c.A0 + 17);
        {
            long r = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.T1 = c.LO;
        c.V1 = c.T1 >> 12;
        c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
        if (c.V0 == 0) {
            c.A2 = 255;
        }
        else {
            c.A2 = 255;
            c.A2 = c.V1;
        }
        a.WriteU8(c.A1 + 17, (byte)c.A2);
        c.V0 = a.ReadU8(c.A0 + 18);
        {
            long r = (long)(int)c.V0 * (long)(int)c.A3;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.T1 = c.LO;
        c.V1 = c.T1 >> 12;
        c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
        if (c.V0 == 0) {
            c.A2 = 255;
        }
        else {
            c.A2 = 255;
            c.A2 = c.V1;
        }
        a.WriteU8(c.A1 + 18, (byte)c.A2);
        // The second group scales by T0 rather than A3. With T0 = 4796, byte 200 gives 959200 >>
        // 12 = 234, while byte 240 gives 281 and is clamped to 255.
        c.V0 = a.ReadU8(c.A0 + 20);
        {
            long r = (long)(int)c.V0 * (long)(int)c.T0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.T1 = c.LO;
        c.V1 = c.T1 >> 12;
        c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
        if (c.V0 == 0) {
            c.A2 = 255;
        }
        else {
            c.A2 = 255;
            c.A2 = c.V1;
        }
        a.WriteU8(c.A1 + 20, (byte)c.A2);
        c.V0 = a.ReadU8(c.A0 + 21);
        {
            long r = (long)(int)c.V0 * (long)(int)c.T0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.T1 = c.LO;
        c.V1 = c.T1 >> 12;
        c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
        if (c.V0 == 0) {
            c.A2 = 255;
        }
        else {
            c.A2 = 255;
            c.A2 = c.V1;
        }
        a.WriteU8(c.A1 + 21, (byte)c.A2);
        c.V0 = a.ReadU8(c.A0 + 22);
        {
            long r = (long)(int)c.V0 * (long)(int)c.T0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
        }
        c.T1 = c.LO;
        c.V1 = c.T1 >> 12;
        c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
        if (c.V0 == 0) {
            // A0 is reused for the last clamped value, so its incoming address is gone after this
            // point.
            c.A0 = 255;
        }
        else {
            c.A0 = 255;
            c.A0 = c.V1;
        }
        a.WriteU8(c.A1 + 22, (byte)c.A0);
    }
    
    /// <summary>
    /// Calls func_8003BAF0 either once or for each list node, then calls func_800361B4 and passes a
    /// nonzero result to func_8004B30C. That result is returned in V0, and zero is returned when
    /// func_800361B4 gave zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BABC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V1 = 528482304;
        c.V1 = a.ReadU32(c.V1 + 164);
        // Opens a 24-byte frame saving RA and S0, because S0 carries the list cursor and later the
        // result across calls.
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 20, c.RA);
        a.WriteU32(c.SP + 16, c.S0);
        c.V0 = a.ReadU32(c.V1 + 132);
        // When the word at offset 132 of the shared record is nonzero, nothing is called before
        // func_800361B4.
        if (c.V0 == 0) {
            c.V0 = a.ReadU32(c.V1 + 116);
            // With no list head at offset 116, one call is made using the word at offset 4 of the
            // block that offset 112 points to.
            if (c.V0 == 0) {
                c.S0 = c.V0;
                c.V0 = a.ReadU32(c.V1 + 112);
                c.A0 = a.ReadU32(c.V0 + 4);
                c.RA = 0x8004BB38;
                func_8003BAF0(c, m);
            }
            else {
                c.S0 = c.V0;
                // Each node supplies A0 by following node+8, then +20, then reading the word found
                // there. The next node is read from offset 96 after the call, so a zero link ends
                // the loop; interrupts are polled once per node.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S0 + 8);
                    c.V0 = a.ReadU32(c.V0 + 20);
                    c.A0 = a.ReadU32(c.V0);
                    c.RA = 0x8004BB0C;
                    func_8003BAF0(c, m);
                    c.S0 = a.ReadU32(c.S0 + 96);
                } while (c.S0 != 0);
            }
        }
        c.A0 = 528482304;
        c.A0 = a.ReadU32(c.A0 + 164);
        // func_800361B4 gets the shared record in A0 and zero in both A1 and A2.
        c.A1 = 0;
        c.A2 = c.A1;
        c.RA = 0x8004BB4C;
        func_800361B4(c, m);
        c.S0 = c.V0;
        if (c.S0 == 0) {
            c.V0 = c.S0;
        }
        else {
            c.V0 = c.S0;
            c.A0 = c.S0;
            c.RA = 0x8004BB60;
            func_8004B30C(c, m);
            // V0 is reset from S0 after func_8004B30C, so the caller always receives
            // func_800361B4's result.
            c.V0 = c.S0;
        }
        c.RA = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Reads the halfword at offset 2 of the block reached through offset 8, then offset 184, of
    /// the shared record. For values 0 to 4 it jumps through a five-word address table in memory; a
    /// null block or a value of 5 or more just returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BB74(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        // Whichever handler the table selects closes this 24-byte frame by reloading RA from SP +
        // 16 and adding 24 to SP. Those handlers must therefore be reached only through this jump.
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.V0 = a.ReadU32(c.V0 + 8);
        c.V0 = a.ReadU32(c.V0 + 184);
        // The argument moves to A1, where func_8004BBCC reads it.
        c.A1 = c.A0;
        if (c.V0 != 0) {
            c.V1 = a.ReadU16(c.V0 + 2);
            c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 2148270080;
            }
            else {
                c.V0 = 2148270080;
                c.V0 = c.V0 + 22760;
                // The index times 4 selects a word in the table; for example, value 2 reads the
                // word 8 bytes past the table start.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                // Known targets run as direct calls and return at once, having already popped the
                // frame. 0x8004BC90 falls through to the epilogue below, and any other address
                // goes to Dispatcher.Call.
                switch (c.V0) {
                    case 0x8004BBCC:
                        func_8004BBCC(c, m);
                        return;
                    case 0x8004BC74:
                        func_8004BC74(c, m);
                        return;
                    case 0x8004BC7C:
                        func_8004BC7C(c, m);
                        return;
                    case 0x8004BC84:
                        func_8004BC84(c, m);
                        return;
                    case 0x8004BC90:
                        break;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Maps the halfword at offset 4 and the byte at offset 6 of the block at [A1 + 12] to a code
    /// in A0, calls func_8004BD58 with it, then pops the frame that func_8004BB74 opened.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BBCC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.A1 + 12);
        c.V1 = 11;
        c.A0 = a.ReadU16(c.V0 + 4);
        c.A2 = a.ReadU8(c.V0 + 6);
        // Tests run in order and the first match wins. Halfword 11 gives 1 whatever the byte; 13
        // with 3 gives 2; 10 with 1 and 13 with 4 both give 3; 13 with 0 gives 4; 10 with 2 gives
        // 5; 15 gives 6. V0 is set alongside each code.
        if (c.A0 == 11) {
            c.V0 = 13;
            c.A0 = 1;
        }
        else if (c.A0 == 13 && c.A2 == 3) {
            c.V0 = 10;
            c.A0 = 2;
        }
        else if (c.A0 == 10 && c.A2 == 1) {
            c.V0 = 13;
            c.A0 = 3;
        }
        else if (c.A0 == 13 && c.A2 == 4) {
            c.V0 = 4;
            c.A0 = 3;
        }
        else if (c.A0 == 13 && c.A2 == 0) {
            c.V0 = 10;
            c.A0 = 4;
        }
        else if (c.A0 == 10 && c.A2 == 2) {
            c.V0 = 15;
            c.A0 = 5;
        }
        else if (c.A0 == 15) {
            c.V0 = 15;
            c.A0 = 6;
        }
        else {
            c.V0 = 15;
            c.A0 = 6;
            c.RA = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
        c.RA = 0x8004BC90;
        func_8004BD58(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Table handler that calls func_8004BD58 with A0 = 1, then pops the frame that func_8004BB74
    /// opened.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BC74(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = 1;
        c.RA = 0x8004BC90;
        func_8004BD58(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Table handler that calls func_8004BD58 with A0 = 4, then pops the frame that func_8004BB74
    /// opened.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BC7C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = 4;
        c.RA = 0x8004BC90;
        func_8004BD58(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Table handler that calls func_8004BD58 with A0 = 0, then pops the frame that func_8004BB74
    /// opened.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BC84(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = 0;
        c.RA = 0x8004BC90;
        func_8004BD58(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Only pops func_8004BB74's 24-byte frame and returns; the dispatch reaches the same epilogue
    /// inline instead of calling this.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BC90(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Calls func_8004C21C, with the caller's A0 untouched, when the halfword at offset 2 of the
    /// block reached through offset 8, then offset 184, is 1 to 4. It then zeroes the word at
    /// offset 148 of the shared record in every case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BCA0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.V0 = a.ReadU32(c.V0 + 8);
        c.V0 = a.ReadU32(c.V0 + 184);
        c.V1 = a.ReadU16(c.V0 + 2);
        // The signed compare on a zero-extended halfword, together with the nonzero test, lets
        // only 1 to 4 through; 0 and values of 5 or more skip the call.
        c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
        if (c.V0 != 0 && c.V1 != 0) {
            c.RA = 0x8004BCE4;
            func_8004C21C(c, m);
        }
        // The shared record address is reloaded here because the call path can change V0.
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        a.WriteU32(c.V0 + 148, 0);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
    
    /// <summary>
    /// Uses the same 1-to-4 gate as func_8004BCA0 but calls func_8004C25C and leaves offset 148
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004BD04(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.V0 = a.ReadU32(c.V0 + 8);
        c.V0 = a.ReadU32(c.V0 + 184);
        c.V1 = a.ReadU16(c.V0 + 2);
        c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
        if (c.V0 != 0 && c.V1 != 0) {
            c.RA = 0x8004BD48;
            func_8004C25C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
        return;
    }
}
