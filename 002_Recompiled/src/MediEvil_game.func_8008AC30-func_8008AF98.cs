/*
 * Five routines that work on a shared structure whose address is the word at 0x1F8000A4 (called
 * the base below), plus other structures reached from it. Each one follows the register calling
 * pattern used throughout: it opens a stack frame, saves RA and whichever S registers it uses, and
 * passes arguments in A0–A3, with any fifth and later arguments at SP+0x10 onward. It restores
 * those registers before returning. func_8008AC30 picks one of three outcomes from two call
 * results, func_8008AD98 runs a four-pass loop fed by repeated func_800A43B8 results, and
 * func_8008AF98 fills the structure at base+0x90 from a 24-byte table entry and returns 1.
 * func_80046D74 is reached from four of the five, with first argument 1, 2 or 3 and second
 * argument 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;
using static Recompiled.MediEvil_game;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Calls func_800482FC(0), then func_80048DB8, and returns 0 in V0. On a zero result it
        /// does nothing more. Otherwise it passes S1+15 to func_8005E1DC, where S1 is the byte at
        /// offset 6 of the structure at base+0xC, and branches on whether that call returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008AC30(CpuContext c, IMemory m) {
            
            PSMemory a = (PSMemory)m;
            // The 0x28-byte frame holds RA and S0–S2 at 0x18–0x24; SP+0x10 and SP+0x14 carry stack
            // arguments.
            c.SP -= 0x28;
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            a.WriteU32(c.SP + 0x24, c.RA);
            a.WriteU32(c.SP + 0x20, c.S2);
            a.WriteU32(c.SP + 0x1C, c.S1);
            a.WriteU32(c.SP + 0x18, c.S0);
            // S2 (structure at base+0xC), S0 (structure at base+0x90) and S1 live in S registers
            // so they survive the calls below.
            c.S2 = a.ReadU32(c.V0 + 0xC);
            c.S0 = a.ReadU32(c.V0 + 0x90);
            c.S1 = a.ReadU8(c.S2 + 0x6);
            c.A0 = 0x0;
            c.RA = 0x8008AC60u;
            func_800482FC(c, m);
            c.A0 = 0x0;
            c.A3 = 0x1F800000u;
            // The base is read again because only S registers keep their values across a call. A1,
            // A2 and A3 become S0+8, base+0x10 and base+0x24.
            c.A3 = a.ReadU32(c.A3 + 0xA4);
            c.A1 = c.S0 + 0x8;
            c.A2 = c.A3 + 0x10;
            c.A3 = c.A3 + 0x24;
            c.RA = 0x8008AC7Cu;
            func_80048DB8(c, m);
            // Both branches mask S1 to its low byte; the zero branch stops there.
            if (c.V0 == 0x0) {
                c.S1 = c.S1 & 0xFF;
            } else {
                c.S1 = c.S1 & 0xFF;
                // S0 becomes the byte plus 15. For example, a byte of 2 gives 17, which is passed
                // to func_8005E1DC and kept for the branches below.
                c.S0 = c.S1 + 0xF;
                c.A0 = c.S0;
                c.RA = 0x8008AC90u;
                func_8005E1DC(c, m);
                c.A3 = c.V0;
                c.V0 = 0x1;
                // Any result other than 1 leads to a single call to func_80078208.
                if (c.A3 != c.V0) {
                    c.A1 = 0x0;
                    c.A2 = c.A1;
                    c.V1 = 0x800E0000u;
                    c.V1 = c.V1 - 0x60B8;
                    // The entry address is 0x800D9F48 + S0*20, from (S0*4 + S0)*4. For S0 = 17 it
                    // is 0x800DA09C.
                    c.V0 = c.S0 << 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.A3 = 0x100000u;
                    // The fifth argument is 0. The sixth is 0x800D98BC plus four times the signed
                    // halfword at offset 6 of that 20-byte entry.
                    a.WriteU32(c.SP + 0x10, 0x0);
                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x6);
                    c.V0 = 0x800E0000u;
                    c.V0 = c.V0 - 0x6744;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    a.WriteU32(c.SP + 0x14, c.V1);
                    c.V1 = 0x800E0000u;
                    c.V1 = c.V1 - 0x490;
                    c.V0 = c.S1 << 2;
                    c.V0 = c.V0 + c.V1;
                    // A0 is the word at 0x800DFB70 + S1*4, indexed by the original byte and not by
                    // S0.
                    c.A0 = a.ReadU32(c.V0);
                    // A3 ends as 0x1060E0 after OR-ing into 0x100000.
                    c.A3 = c.A3 | 0x60E0;
                    c.RA = 0x8008AD7Cu;
                    func_80078208(c, m);
                } else {
                    // Here A3 still holds 1 from the call result, so the byte stored below is 1.
                    c.A1 = 0x0;
                    c.V0 = 0x1F800000u;
                    c.V0 = a.ReadU32(c.V0 + 0xA4);
                    c.A0 = c.S0;
                    c.V1 = a.ReadU32(c.V0 + 0xC);
                    c.A1 = 0x1;
                    c.V0 = a.ReadU32(c.V1 + 0x28);
                    c.A2 = 0x0;
                    // Sets bit 0x200 in the word at offset 0x28 of the structure at base+0xC,
                    // leaving its other bits unchanged.
                    c.V0 = c.V0 | 0x200;
                    a.WriteU32(c.V1 + 0x28, c.V0);
                    c.V0 = 0x800F0000u;
                    c.V1 = a.ReadU8(c.S2 + 0x30);
                    c.V0 = c.V0 - 0x16D4;
                    c.V1 = c.V1 + c.V0;
                    // The byte goes to 0x800EE934 plus the byte at offset 0x30 of S2.
                    a.WriteU8(c.V1 + 0x8, (byte)c.A3);
                    c.RA = 0x8008ACDCu;
                    // Calls func_8005E104(S0, 1, 0), where S0 is the byte plus 15.
                    func_8005E104(c, m);
                    c.A0 = 0x2;
                    c.A1 = 0x1;
                    c.V1 = 0x1F800000u;
                    c.V1 = a.ReadU32(c.V1 + 0xA4);
                    c.V0 = 0x7;
                    // Stores 7 in the halfword at base+0x62. func_8008AD98 tests the sign of this
                    // halfword.
                    a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
                    c.RA = 0x8008ACF8u;
                    func_80046D74(c, m);
                    c.A0 = 0x53;
                    c.A1 = 0x1;
                    c.RA = 0x8008AD04u;
                    func_80048548(c, m);
                    c.A0 = 0x5F;
                    c.A1 = 0x0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    a.WriteU32(c.SP + 0x10, 0x0);
                    c.RA = 0x8008AD1Cu;
                    // func_80066E28 receives 0x5F, three zero register arguments and a zero fifth
                    // argument.
                    func_80066E28(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 0x24);
            c.S2 = a.ReadU32(c.SP + 0x20);
            c.S1 = a.ReadU32(c.SP + 0x1C);
            c.S0 = a.ReadU32(c.SP + 0x18);
            // Every path returns 0 in V0.
            c.V0 = 0x0;
            c.SP += 0x28;
        }
        
        /// <summary>
        /// Calls func_800482FC(1), then runs four passes, each ending in a call to func_80029338.
        /// Each pass passes a buffer at SP+0x10, three words at SP+0x20–0x28 and three bytes at
        /// SP+0x30–0x32. Afterwards it calls func_80046D74(3, 1) only when the halfword at
        /// base+0x62 is negative, and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008AD98(CpuContext c, IMemory m) {
            
            PSMemory a = (PSMemory)m;
            c.SP -= 0x48;
            c.A0 = 0x1;
            a.WriteU32(c.SP + 0x40, c.RA);
            a.WriteU32(c.SP + 0x3C, c.S1);
            a.WriteU32(c.SP + 0x38, c.S0);
            c.RA = 0x8008ADB0u;
            func_800482FC(c, m);
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            // S0 counts down from 4 and the loop exits once it reaches 0 after a pass, so the body
            // runs exactly four times.
            c.S0 = 0x4;
            c.V0 = a.ReadU32(c.V0 + 0xC);
            c.V1 = 0x800E0000u;
            c.V0 = a.ReadU8(c.V0 + 0x6);
            c.V1 = c.V1 + 0x36C;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            // S1 is the word at 0x800E036C indexed by four times the byte at offset 6 of the
            // structure at base+0xC. It is used below as a table of 4-byte entries.
            c.S1 = a.ReadU32(c.V0);
            // A1 is set to 0 before every func_8003AEE0 call because the previous pass leaves
            // SP+0x20 in it.
            c.A1 = 0x0;
            while (true) {
                Poll(c, m);
                c.A0 = 0x1F800000u;
                c.A0 = a.ReadU32(c.A0 + 0xA4);
                c.A2 = c.SP + 0x10;
                c.RA = 0x8008ADECu;
                // Called with the base, 0 and the SP+0x10 buffer; the same buffer is later A0 of
                // func_80029338.
                func_8003AEE0(c, m);
                c.S0 = c.S0 - 0x1;
                c.RA = 0x8008ADF4u;
                func_800A43B8(c, m);
                // Each of the three words is 4*(127*h + 128*(r-0x7FF)), where r is the low 12 bits
                // of a func_800A43B8 result and h is a signed halfword at base+0x14, 0x1A or 0x20.
                // For example, h = 10 and r = 0x7FF give 5080.
                c.V0 = c.V0 & 0xFFF;
                c.V1 = 0x1F800000u;
                c.V1 = a.ReadU32(c.V1 + 0xA4);
                c.V0 = c.V0 - 0x7FF;
                c.A0 = (uint)(short)a.ReadU16(c.V1 + 0x14);
                c.V0 = c.V0 << 7;
                c.V1 = c.A0 << 7;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 2;
                a.WriteU32(c.SP + 0x20, c.V1);
                c.RA = 0x8008AE24u;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 0xFFF;
                c.V1 = 0x1F800000u;
                c.V1 = a.ReadU32(c.V1 + 0xA4);
                c.V0 = c.V0 - 0x7FF;
                c.A0 = (uint)(short)a.ReadU16(c.V1 + 0x1A);
                c.V0 = c.V0 << 7;
                c.V1 = c.A0 << 7;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 2;
                a.WriteU32(c.SP + 0x24, c.V1);
                c.RA = 0x8008AE54u;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 0xFFF;
                c.V1 = 0x1F800000u;
                c.V1 = a.ReadU32(c.V1 + 0xA4);
                c.V0 = c.V0 - 0x7FF;
                c.A0 = (uint)(short)a.ReadU16(c.V1 + 0x20);
                c.V0 = c.V0 << 7;
                c.V1 = c.A0 << 7;
                c.V1 = c.V1 - c.A0;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 << 2;
                a.WriteU32(c.SP + 0x28, c.V1);
                c.RA = 0x8008AE84u;
                func_800A43B8(c, m);
                // Multiplying by 0x55555556, taking HI and subtracting the sign bit gives the
                // value divided by 3, truncated toward zero. The value minus three times that is
                // the remainder. For example, 7 gives a quotient of 2 and a remainder of 1.
                c.V1 = 0x55550000u;
                c.V1 = c.V1 | 0x5556;
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.V1 = (uint)((int)c.V0 >> 31);
                c.A1 = c.SP + 0x20;
                c.T0 = c.HI;
                c.A0 = c.T0 - c.V1;
                c.V1 = c.A0 << 1;
                c.V1 = c.V1 + c.A0;
                c.A0 = c.V0 - c.V1;
                // The remainder selects one 4-byte entry of the S1 table. Its first three bytes
                // are each shifted right by 2, so each lands in 0–63, and they are stored at
                // SP+0x30–0x32.
                c.V1 = c.A0 << 2;
                c.V1 = c.V1 + c.S1;
                c.V0 = a.ReadU8(c.V1);
                c.A2 = c.SP + 0x30;
                c.V0 = c.V0 >> 2;
                a.WriteU8(c.SP + 0x30, (byte)c.V0);
                c.V0 = a.ReadU8(c.V1 + 0x1);
                c.A3 = 0x0;
                c.V0 = c.V0 >> 2;
                a.WriteU8(c.SP + 0x31, (byte)c.V0);
                c.V0 = a.ReadU8(c.V1 + 0x2);
                c.A0 = c.SP + 0x10;
                c.V0 = c.V0 >> 2;
                a.WriteU8(c.SP + 0x32, (byte)c.V0);
                c.RA = 0x8008AEE8u;
                // Arguments are SP+0x10, SP+0x20, SP+0x30 and 0.
                func_80029338(c, m);
                if (c.S0 == 0x0) {
                    break;
                }
                c.A1 = 0x0;
            }
            c.A1 = 0x0;
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            // The halfword is sign-extended, so values 0x8000–0xFFFF take the call branch.
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x62);
            if ((int)c.V0 >= 0) {
                c.A0 = 0x3;
            } else {
                c.A0 = 0x3;
                c.A1 = 0x1;
                c.RA = 0x8008AF14u;
                func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 0x40);
            c.S1 = a.ReadU32(c.SP + 0x3C);
            c.S0 = a.ReadU32(c.SP + 0x38);
            c.V0 = 0x0;
            c.SP += 0x48;
        }
        
        /// <summary>
        /// Calls func_800A8EB4 with the first word of the structure at base+0x90, then
        /// func_8003C3F4 with that structure's address plus 8. Only S0 and RA are saved, and V0 is
        /// not set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008AF2C(CpuContext c, IMemory m) {
            
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x18;
            a.WriteU32(c.SP + 0x14, c.RA);
            a.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = a.ReadU32(c.V0 + 0x90);
            c.A0 = a.ReadU32(c.S0);
            c.RA = 0x8008AF54u;
            func_800A8EB4(c, m);
            c.A0 = c.S0 + 0x8;
            c.RA = 0x8008AF5Cu;
            func_8003C3F4(c, m);
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }
        
        /// <summary>
        /// Calls func_80047FC8, then func_80046D74(1, 1). Only RA is saved because no S register is
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008AF6C(CpuContext c, IMemory m) {
            
            PSMemory a = (PSMemory)m;
            c.SP -= 0x18;
            a.WriteU32(c.SP + 0x10, c.RA);
            c.RA = 0x8008AF7Cu;
            func_80047FC8(c, m);
            c.A0 = 0x1;
            c.A1 = c.A0;
            c.RA = 0x8008AF88u;
            func_80046D74(c, m);
            c.RA = a.ReadU32(c.SP + 0x10);
            c.SP += 0x18;
        }
        
        /// <summary>
        /// Fills the structure at base+0x90 (S1) from a 24-byte table entry (S0) and sets fields in
        /// the structure at the second word of the base+0x70 list. It then makes four calls and
        /// returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8008AF98(CpuContext c, IMemory m) {
            
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x48;
            a.WriteU32(c.SP + 0x44, c.RA);
            a.WriteU32(c.SP + 0x40, c.S2);
            a.WriteU32(c.SP + 0x3C, c.S1);
            a.WriteU32(c.SP + 0x38, c.S0);
            c.S1 = a.ReadU32(c.V0 + 0x90);
            c.V1 = a.ReadU32(c.V0 + 0x70);
            c.S2 = a.ReadU32(c.V0 + 0x8);
            c.V1 = a.ReadU32(c.V1);
            c.V0 = c.S1 + 0x5C;
            // The first word of the base+0x70 list gets, at its offset 0xC, the address S1+0x5C,
            // the block filled below.
            a.WriteU32(c.V1 + 0xC, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
            c.V1 = a.ReadU16(c.S1 + 0x0);
            // The entry address is 0x800DFBC8 + 24*i, where i is the signed halfword at S1+2. For
            // example, i = 2 gives 0x800DFBF8.
            c.A0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 3;
            c.V0 = 0x800E0000u;
            c.V0 = c.V0 - 0x438;
            c.V1 = c.V1 & 0x20;
            // When bit 0x20 of the halfword at S1+0 is set, S1+8 through S1+0xD keep their values;
            // otherwise they are copied from entry bytes 0–5.
            if (c.V1 != 0x0) {
                c.S0 = c.A0 + c.V0;
            } else {
                c.S0 = c.A0 + c.V0;
                c.V0 = a.ReadU16(c.S0 + 0x0);
                a.WriteU16(c.S1 + 0x8, (ushort)c.V0);
                c.V0 = a.ReadU8(c.S0 + 0x2);
                a.WriteU8(c.S1 + 0xA, (byte)c.V0);
                c.V0 = a.ReadU8(c.S0 + 0x3);
                a.WriteU8(c.S1 + 0xB, (byte)c.V0);
                c.V0 = a.ReadU16(c.S0 + 0x4);
                a.WriteU16(c.S1 + 0xC, (ushort)c.V0);
            }
            c.A0 = 0x1F800000u;
            c.A0 = a.ReadU32(c.A0 + 0xA4);
            c.V0 = a.ReadU32(c.A0 + 0x70);
            c.V1 = a.ReadU32(c.V0 + 0x4);
            c.V0 = a.ReadU16(c.V1 + 0x1E);
            // Sets the low two bits of the halfword at offset 0x1E of the second-listed structure.
            c.V0 = c.V0 | 0x3;
            a.WriteU16(c.V1 + 0x1E, (ushort)c.V0);
            c.V1 = a.ReadU8(c.S0 + 0x8);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 0x16);
            long product1 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            c.V0 = a.ReadU32(c.A0 + 0x70);
            c.A0 = a.ReadU32(c.V0 + 0x4);
            c.T0 = c.LO;
            // Each of entry bytes 8, 9 and 0xA is multiplied by the signed byte at entry+0x16,
            // shifted right by 4 and clamped to 0–255. For example, 200*20 gives 250, 200*30 gives
            // 375 and is clamped to 255, and any negative product gives 0.
            c.V1 = (uint)((int)c.T0 >> 0x4);
            c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
            if ((int)c.V1 < 0) {
                c.V0 = 0x0;
            } else if (c.V0 == 0x0) {
                c.V0 = 0xFF;
            } else {
                c.V0 = c.V1;
            }
            a.WriteU8(c.A0 + 0x14, (byte)c.V0);
            c.V1 = a.ReadU8(c.S0 + 0x9);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 0x16);
            long product2 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x70);
            c.A0 = a.ReadU32(c.V0 + 0x4);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 0x4);
            c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
            if ((int)c.V1 < 0) {
                c.V0 = 0x0;
            } else if (c.V0 == 0x0) {
                c.V0 = 0xFF;
            } else {
                c.V0 = c.V1;
            }
            a.WriteU8(c.A0 + 0x15, (byte)c.V0);
            c.V1 = a.ReadU8(c.S0 + 0xA);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 0x16);
            long product3 = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x70);
            c.A0 = a.ReadU32(c.V0 + 0x4);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 0x4);
            c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
            if ((int)c.V1 < 0) {
                c.V0 = 0x0;
            } else if (c.V0 == 0x0) {
                c.V0 = 0xFF;
            } else {
                c.V0 = c.V1;
            }
            a.WriteU8(c.A0 + 0x16, (byte)c.V0);
            c.V0 = 0x1F800000u;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V0 = a.ReadU32(c.V0 + 0x70);
            c.V1 = a.ReadU32(c.V0 + 0x4);
            c.V0 = a.ReadU32(c.V1 + 0x14);
            // Copies the word at offset 0x14, holding the three clamped bytes and the byte after
            // them, to offset 0x10 of the same structure.
            a.WriteU32(c.V1 + 0x10, c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x14);
            c.V0 = 0x1000u;
            // Writes 0x1000 at S1+0x5C, S1+0x64 and the halfword at S1+0x6C, with zero words at
            // S1+0x60 and S1+0x68.
            a.WriteU32(c.S1 + 0x5C, c.V0);
            a.WriteU32(c.S1 + 0x60, 0x0);
            a.WriteU32(c.S1 + 0x64, c.V0);
            a.WriteU32(c.S1 + 0x68, 0x0);
            a.WriteU16(c.S1 + 0x6C, (ushort)c.V0);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            // S1+0x58 gets (3*h)>>9 for the signed halfword h at entry+0x14. For example, 1024
            // gives 6.
            c.V0 = (uint)((int)c.V0 >> 9);
            a.WriteU16(c.S1 + 0x58, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 0x14);
            c.A0 = 0x800F0000u;
            // The same entry halfword goes to 0x800F39C4, 0x800F39CC and 0x800F39D4. func_800A4F4C
            // then receives 0x800F39C4 and S1+0x5C.
            a.WriteU16(c.A0 + 0x39C4, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 0x14);
            c.A0 = c.A0 + 0x39C4;
            a.WriteU16(c.A0 + 0x8, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S0 + 0x14);
            c.A1 = c.S1 + 0x5C;
            a.WriteU16(c.A0 + 0x10, (ushort)c.V0);
            c.RA = 0x8008B1B0u;
            func_800A4F4C(c, m);
            c.V1 = 0x1F800000u;
            c.V1 = a.ReadU32(c.V1 + 0xA4);
            c.V0 = a.ReadU32(c.V1 + 0x24);
            // Copies the three words at base+0x24–0x2C to S1+0x70–0x78, after the call, so any
            // change that call makes to the base is included.
            a.WriteU32(c.S1 + 0x70, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x28);
            a.WriteU32(c.S1 + 0x74, c.V0);
            c.V0 = a.ReadU32(c.V1 + 0x2C);
            a.WriteU32(c.S1 + 0x78, c.V0);
            c.V0 = a.ReadU8(c.S0 + 0x6);
            // Builds a 12-byte record at SP+0x28: entry bytes 6 and 7, a zero byte, entry byte
            // 0x17, the word 0xFFFFFFFF, and the word at entry+8. func_8002B980 receives its
            // address, and its result is stored at S1+0x54.
            a.WriteU8(c.SP + 0x28, (byte)c.V0);
            c.V0 = a.ReadU8(c.S0 + 0x7);
            a.WriteU8(c.SP + 0x2A, 0x0);
            a.WriteU8(c.SP + 0x29, (byte)c.V0);
            c.V1 = a.ReadU8(c.S0 + 0x17);
            c.V0 = 0xFFFFFFFF;
            a.WriteU32(c.SP + 0x2C, c.V0);
            a.WriteU8(c.SP + 0x2B, (byte)c.V1);
            c.V0 = a.ReadU32(c.S0 + 0x8);
            c.A0 = c.SP + 0x28;
            a.WriteU32(c.SP + 0x30, c.V0);
            c.RA = 0x8008B218u;
            func_8002B980(c, m);
            a.WriteU32(c.S1 + 0x54, c.V0);
            c.V0 = a.ReadU32(c.S2 + 0x64);
            // The six stack arguments are the word at S2+0x64, the signed halfwords at entry+0xC
            // and entry+0xE, the signed halfword at S2+0x62, the byte at S2+0x5A and S1+0x30. S2
            // is the structure at base+0x8.
            c.A0 = 0x830;
            a.WriteU32(c.SP + 0x10, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xC);
            c.A1 = 0x20;
            a.WriteU32(c.SP + 0x14, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 0xE);
            c.A2 = 0x0;
            a.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S2 + 0x62);
            c.A3 = c.A2;
            a.WriteU32(c.SP + 0x1C, c.V0);
            c.V1 = a.ReadU8(c.S2 + 0x5A);
            c.V0 = c.S1 + 0x30;
            a.WriteU32(c.SP + 0x24, c.V0);
            a.WriteU32(c.SP + 0x20, c.V1);
            c.RA = 0x8008B260u;
            func_8003C344(c, m);
            c.A0 = 0x2;
            c.A1 = 0x1;
            c.RA = 0x8008B26Cu;
            func_80046D74(c, m);
            c.RA = a.ReadU32(c.SP + 0x44);
            c.S2 = a.ReadU32(c.SP + 0x40);
            c.S1 = a.ReadU32(c.SP + 0x3C);
            c.S0 = a.ReadU32(c.SP + 0x38);
            // Unlike the other routines here that set V0, this one returns 1.
            c.V0 = 0x1;
            c.SP += 0x48;
        }
        
    }
}
